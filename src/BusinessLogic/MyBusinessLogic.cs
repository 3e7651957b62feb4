/*
 * The first method re-enters the object through a policy-injection wrapper so that its call to the
 * second method passes through the interception handlers; the second method builds a sample
 * object.
 */
using System;
using LoggingDemo.DependencyInjection;
using LoggingDemo.Models;
using Microsoft.Practices.Unity.InterceptionExtension;

namespace LoggingDemo.BusinessLogic
{
    /// <summary>
    /// The Log tag lets policy-injection tag matching rules select this class.
    /// </summary>
    [Tag(Tags.Log)]
    public class MyBusinessLogic : IMyBusinessLogic
    {
        /// <summary>
        /// Calling GetMyOtherBusinessLogic directly on this would skip the wrapper, so no handler
        /// would run for that call.
        /// </summary>
        public MyBusinessObject GetMyBusinessLogic(long id)
        {
            // call through to the interceptable method
            return IoC.Resolve<IMyBusinessLogic>(this).GetMyOtherBusinessLogic(id);

        }

        public MyBusinessObject GetMyOtherBusinessLogic(long id)
        {
            // Fake call to a Database
            return new MyBusinessObject
                              {
                                  Date = DateTime.Now,
                                  Id = id,
                                  Name = "My Name"
                              };
        }
    }
}
