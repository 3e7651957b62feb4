// Stand-in for Enterprise Library's PolicyInjection.
using System.Configuration;
using Microsoft.Practices.EnterpriseLibrary.PolicyInjection.Configuration;

namespace Microsoft.Practices.EnterpriseLibrary.PolicyInjection
{
    public static class PolicyInjection
    {
        public static T Wrap<T>(object instance)
        {
            var settings = (PolicyInjectionSettings)ConfigurationManager.GetSection("policyInjection");
            return (T)new InterceptingRealProxy(typeof(T), instance, settings).GetTransparentProxy();
        }
    }
}
