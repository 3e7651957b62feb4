// Stand-in for StructureMap 2's ObjectFactory, over StructureMap 4's Container.
using System;

namespace StructureMap
{
    public static class ObjectFactory
    {
        private static Action<InitializationExpression> _configure;
        private static Container _container;

        public static void Initialize(Action<InitializationExpression> action)
        {
            _configure = action;
            ResetDefaults();
        }

        public static void ResetDefaults()
        {
            var expression = new InitializationExpression();
            _configure(expression);
            // PullConfigurationFromAppConfig has no effect here, unlike StructureMap 2, which then
            // reads its configuration from the app config.
            _container = new Container(expression);
        }

        public static T GetInstance<T>()
        {
            return _container.GetInstance<T>();
        }

        public static object GetInstance(Type pluginType)
        {
            return _container.GetInstance(pluginType);
        }

        public static string WhatDoIHave()
        {
            return _container.WhatDoIHave();
        }
    }
}
