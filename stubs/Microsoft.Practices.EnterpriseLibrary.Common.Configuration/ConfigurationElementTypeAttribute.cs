// Stand-in for Enterprise Library's ConfigurationElementTypeAttribute.
using System;

namespace Microsoft.Practices.EnterpriseLibrary.Common.Configuration
{
    public class ConfigurationElementTypeAttribute : Attribute
    {
        /// <summary>
        /// The type is dropped here, whereas Enterprise Library keeps it as ConfigurationType.
        /// </summary>
        public ConfigurationElementTypeAttribute(Type configurationType)
        {
        }
    }
}
