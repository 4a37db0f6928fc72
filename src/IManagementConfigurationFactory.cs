/*
 * Builds management configuration objects. Extended options and proxy settings are made
 * separately, and the extended options can then be passed into CreateConfiguration.
 */
namespace SoldeRo
{
    public interface IManagementConfigurationFactory
    {
        public ManagementConfiguration CreateConfiguration(string managementKey, ManagementExtendedOptions extendedOptions = null);

        /// <summary>
        /// Logging is off by default and the timeout falls back to the library's default constant.
        /// </summary>
        public ManagementExtendedOptions CreateExtendedOptions(string logFilePath, bool enableLogging = false,
            int networkTimeout = Constants.DEFAULT_NETWORK_TIMEOUT_SECONDS, string serviceURL = null);

        public ProxySettings CreateProxySettings(string user, string password, string proxyUri = null);
    }
}
