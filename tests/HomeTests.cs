/*
 * Checks the started application. The registered factory builds the Home controller, whose Index
 * view carries the welcome message and whose About gives a view. An unknown controller name gives
 * null. After two bootstrapper restarts the business logic still resolves and returns its default
 * values.
 */
using System;
using System.Web.Mvc;
using LoggingDemo.BusinessLogic;
using LoggingDemo.Controllers;
using LoggingDemo.DependencyInjection;
using Xunit;

namespace LoggingDemo.Tests
{
    public class HomeTests : WebApplication
    {
        [Fact]
        public void HomePageAndAboutComeFromTheFactory()
        {
            var controller = (HomeController)CreateController("Home");

            Assert.Equal("Welcome to ASP.NET MVC!", ((ViewResult)controller.Index()).ViewData["Message"]);
            Assert.IsType<ViewResult>(controller.About());
        }

        [Fact]
        public void UnknownControllerGivesNone()
        {
            Assert.Null(CreateController("Nowhere"));
        }

        [Fact]
        public void RestartKeepsTheDefaultConventions()
        {
            // This is taken before the restarts, so the returned Date must fall between this
            // moment and the end of the call.
            var before = DateTime.Now;
            Bootstrapper.Restart();
            Bootstrapper.Restart();

            var result = IoC.Resolve<IMyBusinessLogic>().GetMyBusinessLogic(7);

            Assert.Equal(7, result.Id);
            Assert.Equal("My Name", result.Name);
            Assert.InRange(result.Date, before, DateTime.Now);
        }
    }
}
