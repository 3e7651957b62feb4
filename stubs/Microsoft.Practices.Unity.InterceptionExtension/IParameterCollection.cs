// Stand-in for Unity.Interception's IParameterCollection.
using System.Reflection;

namespace Microsoft.Practices.Unity.InterceptionExtension
{
    /// <summary>
    /// Unity's version is also an IList with lookup by parameter name; this one indexes only by
    /// position.
    /// </summary>
    public interface IParameterCollection
    {
        int Count { get; }
        object this[int index] { get; }
        ParameterInfo GetParameterInfo(int index);
    }
}
