// Stand-in for Unity.Interception's ICallHandler.
namespace Microsoft.Practices.Unity.InterceptionExtension
{
    public interface ICallHandler
    {
        IMethodReturn Invoke(IMethodInvocation input, GetNextHandlerDelegate getNext);
        int Order { get; set; }
    }
}
