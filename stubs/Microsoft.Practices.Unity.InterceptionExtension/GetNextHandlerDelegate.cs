// Stand-in for Unity.Interception's handler pipeline delegates.
namespace Microsoft.Practices.Unity.InterceptionExtension
{
    public delegate InvokeHandlerDelegate GetNextHandlerDelegate();

    public delegate IMethodReturn InvokeHandlerDelegate(IMethodInvocation input, GetNextHandlerDelegate getNext);
}
