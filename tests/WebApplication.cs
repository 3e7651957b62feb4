/*
 * Hosts the src application inside the test process. The static constructor sets the application
 * path, the virtual root and the Mono hosting flag, registers the application assembly with the
 * build manager, and calls Application_Start once for all tests. Tests run one at a time because
 * they share this process-wide state.
 */
using System;
using System.IO;
using System.Reflection;
using System.Web;
using System.Web.Compilation;
using System.Web.Mvc;
using System.Web.Routing;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LoggingDemo.Tests
{
    // Starts src/ as the web server does: its Web.config, its assembly, then Application_Start.
    public abstract class WebApplication
    {
        static WebApplication()
        {
            var domain = AppDomain.CurrentDomain;
            // This goes four folders up from the test binaries to reach src/, where Web.config and
            // App_Data are.
            domain.SetData(".appPath", Path.GetFullPath(domain.BaseDirectory + "/../../../../src/"));
            domain.SetData(".appVPath", "/");
            domain.SetData(".:!MonoAspNetHostedApp!:.", "yes");
            BuildManager.AddReferencedAssembly(typeof(MvcApplication).Assembly);
            typeof(MvcApplication).GetMethod("Application_Start", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(new MvcApplication(), null);
        }

        protected static IController CreateController(string name)
        {
            // A request for the site root with output thrown away gives the factory a context
            // without a server.
            var context = new HttpContextWrapper(new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(TextWriter.Null)));
            return ControllerBuilder.Current.GetControllerFactory().CreateController(new RequestContext(context, new RouteData()), name);
        }
    }
}
