/*
 * Configures log4net, bootstraps dependencies, hands controller creation to a StructureMap
 * factory, cancels any password shorter than the membership minimum, and maps
 * {controller}/{action}/{id} with Home, Index and an empty id as defaults.
 */
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.Security;
using log4net.Config;

namespace LoggingDemo
{
    public class MvcApplication : HttpApplication
    {
        protected void Application_Start()
        {
            XmlConfigurator.Configure();
            Bootstrapper.Bootstrap();
            ControllerBuilder.Current.SetControllerFactory(new StructureMapControllerFactory());
            Membership.ValidatingPassword += (sender, e) => e.Cancel = e.Password.Length < Membership.MinRequiredPasswordLength;
            RouteTable.Routes.MapRoute("Default", "{controller}/{action}/{id}", new { controller = "Home", action = "Index", id = "" });
        }
    }
}
