// Stand-in for StructureMap 2's InitializationExpression, a StructureMap 4 Registry.
namespace StructureMap
{
    public class InitializationExpression : Registry
    {
        public bool PullConfigurationFromAppConfig { get; set; }
    }
}
