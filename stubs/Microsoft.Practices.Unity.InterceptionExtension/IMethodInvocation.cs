// Stand-in for Unity.Interception's IMethodInvocation.
using System.Reflection;

namespace Microsoft.Practices.Unity.InterceptionExtension
{
    /// <summary>
    /// Unlike Unity's interface, this one has no Target, Arguments or return-creating methods.
    /// </summary>
    public interface IMethodInvocation
    {
        MethodBase MethodBase { get; }
        IParameterCollection Inputs { get; }
    }
}
