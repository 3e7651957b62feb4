/*
 * Holds the "Log" tag string used by the Tag attribute on business classes.
 */
namespace LoggingDemo.DependencyInjection
{
    public static class Tags
    {
        public const string Log = "Log";
    }
}
