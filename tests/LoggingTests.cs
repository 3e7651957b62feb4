/*
 * Checks logging by interception end to end. Each test catches log4net events in an in-memory
 * appender on the root logger and reads them as "level logger message" lines. A Home page request
 * must log entry and exit of the outer business call and of the nested one, in that order. An
 * untagged call must log nothing. An exception from a tagged method must reach the caller, with
 * only the entry line logged.
 */
using System;
using System.Linq;
using log4net;
using log4net.Appender;
using log4net.Repository.Hierarchy;
using LoggingDemo.Controllers;
using LoggingDemo.DependencyInjection;
using Microsoft.Practices.Unity.InterceptionExtension;
using Xunit;

namespace LoggingDemo.Tests
{
    public class LoggingTests : WebApplication
    {
        private readonly MemoryAppender _log = new MemoryAppender();

        /// <summary>
        /// xUnit builds a new instance for each test, so each test adds its own appender and Logged
        /// holds only events raised after this point.
        /// </summary>
        public LoggingTests()
        {
            ((Hierarchy)LogManager.GetRepository()).Root.AddAppender(_log);
        }

        private string[] Logged
        {
            get { return _log.GetEvents().Select(e => e.Level + " " + e.LoggerName + " " + e.RenderedMessage).ToArray(); }
        }

        [Fact]
        public void HomePageLogsEachBusinessCall()
        {
            ((HomeController)CreateController("Home")).Index();

            const string outer = "LoggingDemo.BusinessLogic.IMyBusinessLogic.GetMyBusinessLogic()";
            const string inner = "LoggingDemo.BusinessLogic.IMyBusinessLogic.GetMyOtherBusinessLogic()";
            const string parameters = " Parameters: [[(Int64) id =  '1234']]";
            const string returned = " Return Value: [(LoggingDemo.Models.MyBusinessObject)  Properties: [[(Int64) Id = '1234'], [(String) Name = 'My Name'], [(DateTime) Date = '";
            var expected = new[] { "Entering " + outer + parameters, "Entering " + inner + parameters, "Leaving " + inner + returned, "Leaving " + outer + returned };
            var logged = Logged;
            Assert.Equal(expected.Length, logged.Length);
            for (var i = 0; i < expected.Length; i++)
            {
                // Only the start is compared, because each leaving line ends with the object's
                // current Date.
                Assert.StartsWith("DEBUG MyLog " + expected[i], logged[i]);
            }
        }

        [Fact]
        public void UntaggedCallIsNotLogged()
        {
            Assert.Equal(1, IoC.Resolve<IComparable>(5).CompareTo(4));
            Assert.Empty(Logged);
        }

        [Fact]
        public void ExceptionOfATaggedMethodReachesTheCaller()
        {
            Assert.Throws<ObjectDisposedException>(() => IoC.Resolve<IDisposable>(new Failing()).Dispose());
            Assert.Equal("DEBUG MyLog Entering System.IDisposable.Dispose() Parameters: [ None ]", Logged.Single());
        }

        private class Failing : IDisposable
        {
            [Tag(Tags.Log)]
            public void Dispose()
            {
                throw new ObjectDisposedException("Failing");
            }
        }
    }
}
