/*
 * Sets up the StructureMap container by scanning the assembly that holds IMyBusinessLogic; Restart
 * initializes it on the first call and only resets defaults afterwards.
 */
using System.Reflection;
using LoggingDemo.BusinessLogic;
using StructureMap;
using StructureMap.Graph;

namespace LoggingDemo
{
    public class Bootstrapper
    {
        private static bool hasStarted;

        public void BootstrapStructureMap()
        {
            ObjectFactory.Initialize(x =>
            {
                x.PullConfigurationFromAppConfig = false;

                x.Scan(y =>
                {
                    y.Assembly(Assembly.GetAssembly(typeof(IMyBusinessLogic)));
                    
                    // Default conventions pair an interface such as IMyBusinessLogic with the
                    // same-named class without the leading I, here MyBusinessLogic.
                    y.WithDefaultConventions();
                });
                
            });
        }

        public static void Restart()
        {
            // The static flag is set only after the first Bootstrap, so every later call resets
            // instead.
            if (hasStarted)
                ObjectFactory.ResetDefaults();
            else
            {
                Bootstrap();
                hasStarted = true;
            }
        }

        public static void Bootstrap()
        {
            new Bootstrapper().BootstrapStructureMap();

        }
    }
}
