// Stand-in for Enterprise Library's policyInjection section.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Xml;
using Microsoft.Practices.Unity.InterceptionExtension;

namespace Microsoft.Practices.EnterpriseLibrary.PolicyInjection.Configuration
{
    public class PolicyInjectionSettings : IConfigurationSectionHandler
    {
        private XmlNode _section;

        public object Create(object parent, object configContext, XmlNode section)
        {
            return new PolicyInjectionSettings { _section = section };
        }

        public IEnumerable<ICallHandler> GetHandlers(MethodBase method, object target)
        {
            var parameterTypes = method.GetParameters().Select(p => p.ParameterType).ToArray();
            var tags = new MemberInfo[] { target.GetType(), target.GetType().GetMethod(method.Name, parameterTypes) }
                .SelectMany(m => m.GetCustomAttributes(typeof(TagAttribute), true)).Select(t => ((TagAttribute)t).Tag).ToList();
            return from XmlElement policy in _section.SelectNodes("policy")
                   where policy.SelectNodes("tag").Cast<XmlElement>().All(rule => tags.Contains(rule.GetAttribute("match")))
                   from XmlElement handler in policy.SelectNodes("handler")
                   select (ICallHandler)Activator.CreateInstance(Type.GetType(handler.GetAttribute("type"), true), new NameValueCollection());
        }
    }
}
