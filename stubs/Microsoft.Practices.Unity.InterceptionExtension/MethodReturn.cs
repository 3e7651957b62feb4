// Stand-in for Unity.Interception's method return.
namespace Microsoft.Practices.Unity.InterceptionExtension
{
    public class MethodReturn : IMethodReturn
    {
        public MethodReturn(object returnValue)
        {
            ReturnValue = returnValue;
        }

        public object ReturnValue { get; private set; }
    }
}
