// Stand-in for Unity.Interception's IMethodReturn.
namespace Microsoft.Practices.Unity.InterceptionExtension
{
    public interface IMethodReturn
    {
        object ReturnValue { get; }
    }
}
