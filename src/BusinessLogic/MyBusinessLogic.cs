using System;
using LoggingDemo.DependencyInjection;
using LoggingDemo.Models;
using Microsoft.Practices.Unity.InterceptionExtension;

namespace LoggingDemo.BusinessLogic
{
    [Tag(Tags.Log)]
    public class MyBusinessLogic : IMyBusinessLogic
    {
        public MyBusinessObject GetMyBusinessLogic(long id)
        {
            // call through to the interceptable method
            IMyBusinessLogic i = IoC.Resolve<IMyBusinessLogic>(this);
            return i.GetMyOtherBusinessLogic(id);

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
