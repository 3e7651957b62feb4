using System.Web.Mvc;
using LoggingDemo.BusinessLogic;
using LoggingDemo.DependencyInjection;

namespace LoggingDemo.Controllers
{
    [HandleError]
    public class HomeController : Controller
    {
        /// <summary>
        /// Resolves a wrapped business object and discards the result, so only its logging shows.
        /// </summary>
        public ActionResult Index()
        {
            ViewData["Message"] = "Welcome to ASP.NET MVC!";


            // This is a business logic object wrapped in our IoC
            // explicitly resolved
            IoC.Resolve<IMyBusinessLogic>().GetMyBusinessLogic(1234);

            return View();
        }

        public ActionResult About()
        {
            return View();
        }
    }
}
