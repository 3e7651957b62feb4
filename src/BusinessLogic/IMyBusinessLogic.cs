/*
 * Declares two lookups that each return a business object for a numeric id.
 */
using LoggingDemo.Models;

namespace LoggingDemo.BusinessLogic
{
    public interface IMyBusinessLogic
    {
        MyBusinessObject GetMyBusinessLogic(long id);
        MyBusinessObject GetMyOtherBusinessLogic(long id);
    }
}
