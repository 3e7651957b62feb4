/*
 * Declares sign-in, with an optional persistent cookie, and sign-out for forms authentication.
 */
namespace LoggingDemo.Controllers
{
    public interface IFormsAuthentication
    {
        void SignIn(string userName, bool createPersistentCookie);
        void SignOut();
    }
}
