// Stand-in for Enterprise Library's policy injection proxy.
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using Microsoft.Practices.EnterpriseLibrary.PolicyInjection.Configuration;
using Microsoft.Practices.Unity.InterceptionExtension;

namespace Microsoft.Practices.EnterpriseLibrary.PolicyInjection
{
    public class InterceptingRealProxy : RealProxy
    {
        private readonly object _target;
        private readonly PolicyInjectionSettings _settings;

        public InterceptingRealProxy(Type type, object target, PolicyInjectionSettings settings) : base(type)
        {
            _target = target;
            _settings = settings;
        }

        public override IMessage Invoke(IMessage msg)
        {
            var call = (IMethodCallMessage)msg;
            var handlers = _settings.GetHandlers(call.MethodBase, _target).OrderBy(h => h.Order).ToList();
            var index = 0;
            GetNextHandlerDelegate getNext = null;
            getNext = () => index < handlers.Count ? handlers[index++].Invoke : (InvokeHandlerDelegate)((input, next) => InvokeTarget(call));
            var result = getNext()(new MethodInvocation(call), getNext);
            // Out and ref values are not sent back because outArgs is null, whereas Unity's
            // remoting proxy returns the call's updated arguments.
            return new ReturnMessage(result.ReturnValue, null, 0, call.LogicalCallContext, call);
        }

        private IMethodReturn InvokeTarget(IMethodCallMessage call)
        {
            try
            {
                return new MethodReturn(call.MethodBase.Invoke(_target, call.Args));
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }
    }
}
