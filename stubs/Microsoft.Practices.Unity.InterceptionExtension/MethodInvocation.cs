// Stand-in for Unity.Interception's method invocation.
using System.Reflection;
using System.Runtime.Remoting.Messaging;

namespace Microsoft.Practices.Unity.InterceptionExtension
{
    public class MethodInvocation : IMethodInvocation, IParameterCollection
    {
        private readonly IMethodCallMessage _call;

        public MethodInvocation(IMethodCallMessage call)
        {
            _call = call;
        }

        public MethodBase MethodBase { get { return _call.MethodBase; } }
        /// <summary>
        /// These Inputs include out parameters too, whereas Unity's Inputs list only parameters
        /// that are not out.
        /// </summary>
        public IParameterCollection Inputs { get { return this; } }
        public int Count { get { return _call.ArgCount; } }
        public object this[int index] { get { return _call.GetArg(index); } }

        public ParameterInfo GetParameterInfo(int index)
        {
            return MethodBase.GetParameters()[index];
        }
    }
}
