// Stand-in for Enterprise Library's CustomCallHandlerData.
namespace Microsoft.Practices.EnterpriseLibrary.PolicyInjection.Configuration
{
    public class CustomCallHandlerData
    {
    }
}
