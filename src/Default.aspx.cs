/*
 * Hands a request for the default page to the MVC pipeline by rewriting the path to the
 * application root and letting MvcHttpHandler route it, then restores the original path.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Web.UI;

namespace LoggingDemo
{
    public class _Default : Page
    {
        public void Page_Load(object sender, EventArgs e)
        {
            var originalPath = Request.Path;
            HttpContext.Current.RewritePath(Request.ApplicationPath, false);
            IHttpHandler httpHandler = new MvcHttpHandler();
            httpHandler.ProcessRequest(HttpContext.Current);
            HttpContext.Current.RewritePath(originalPath, false);
        }
    }
}
