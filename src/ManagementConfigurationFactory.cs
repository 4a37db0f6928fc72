using System;
using System.Runtime.InteropServices;

namespace SoldeRo
{
    /// <summary>
    /// Public factory so COM clients can build configuration objects.
    /// </summary>
    [Guid("B4037E1F-4F8D-399A-A965-BD63ABA03295")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Serializable]
    public class ManagementConfigurationFactory : IManagementConfigurationFactory
    {
        /// <summary>
        /// Create ManagementConfiguration from ManagementKey.
        /// </summary>
        /// <param name="managementKey"> SoldeRo management key. </param>
        /// <param name="extendedOptions"> Extended Options (Proxy, Logging) </param>
        public ManagementConfiguration CreateConfiguration(string managementKey, ManagementExtendedOptions extendedOptions = null)
        {
            // An empty management key makes the configuration constructor throw ArgumentException.
            // With no extendedOptions, the options from the ManagementConfiguration constructor
            // are kept.
            return new ManagementConfiguration(managementKey, extendedOptions);
        }

        /// <summary>
        /// Create ManagementExtendedOptions, which needs to be passed as an argument to CreateConfiguration to set the SDK configuration.
        /// </summary>
        /// <param name="logFilePath"> Path to which the management SDK writes logs (if logging is enabled) and offline license files. Mandatory parameter.</param>
        /// <param name="enableLogging"> Bool parameter that turns on/off the logging (default is false). </param>
        /// <param name="networkTimeout"> The number of seconds request waits before throwing a Timeout exception (default is 7 seconds). </param>
        /// <param name="serviceURL"> SoldeRo service URL </param>
        public ManagementExtendedOptions CreateExtendedOptions(string logFilePath, bool enableLogging = false, int networkTimeout = Constants.DEFAULT_NETWORK_TIMEOUT_SECONDS, string serviceURL = null)
        {
            // A null serviceURL keeps the built-in default address. When logging is off, the path
            // is still used for offline license files.
            return new ManagementExtendedOptions
            {
                LogFilePath = logFilePath,
                EnableLogging = enableLogging,
                ServiceURL = serviceURL,
                NetworkTimeout = networkTimeout
            };
        }

        /// <summary>
        /// The argument order here (user, password, proxy URI) differs from the ProxySettings
        /// constructor that takes a URI first.
        /// </summary>
        public ProxySettings CreateProxySettings(string user, string password, string proxyUri = null)
        {
            return new ProxySettings(user, password, proxyUri);
        }
    }
}
