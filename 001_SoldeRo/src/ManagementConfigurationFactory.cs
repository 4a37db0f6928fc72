using System;
using System.Runtime.InteropServices;

namespace SoldeRo
{
    /// <summary>
    /// Public factory so COM clients can build configuration objects.
    /// </summary>
    [Serializable]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("B4037E1F-4F8D-399A-A965-BD63ABA03295")]
    public class ManagementConfigurationFactory : IManagementConfigurationFactory
    {
        public ManagementConfiguration CreateConfiguration(string managementKey, 
            ManagementExtendedOptions extendedOptions = null)
        {
            var conf = new ManagementConfiguration(managementKey);
            // With no extendedOptions, the options from the ManagementConfiguration constructor
            // are kept.
            if (extendedOptions != null)
            {
                conf.Options = extendedOptions;
            }
            return conf;
        }

        public ManagementExtendedOptions CreateExtendedOptions(string logFilePath, 
            bool enableLogging = false,
            int networkTimeout = 7,
            string serviceURL = null)
        {
            return new ManagementExtendedOptions(logFilePath, enableLogging, networkTimeout, serviceURL);
        }

        public ProxySettings CreateProxySettings(string user, string password, string proxyUri = null)
        {
            return new ProxySettings(user, password, proxyUri);
        }
    }
}
