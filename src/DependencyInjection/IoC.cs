/*
 * Resolves services from StructureMap and wraps them with policy injection, so configured call
 * handlers run on calls made through the returned object; the second overload wraps an existing
 * instance without a container lookup.
 */
using LoggingDemo.BusinessLogic;
using Microsoft.Practices.EnterpriseLibrary.PolicyInjection;
using StructureMap;

namespace LoggingDemo.DependencyInjection
{
   public static class IoC
    {
        public static T Resolve<T>()
        {
            T instance = ObjectFactory.GetInstance<T>();
            return PolicyInjection.Wrap<T>(instance);
        }

        public static T Resolve<T>(T instance)
        {
            return PolicyInjection.Wrap<T>(instance);
        }
    }
}
