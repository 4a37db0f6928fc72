namespace SoldeRo
{
    /// <summary>
    /// Configuration entry points shared by the management services.
    /// </summary>
    public interface IService
    {
        void SetManagementKey(string managementKey);

        /// <summary>
        /// proxyUri is optional; user and password are always passed.
        /// </summary>
        void SetProxySettings(string user, string password, string proxyUri = null);

        void SetExtendedOptions(string logFilePath, bool enableLogging = false, int networkTimeout = Constants.DEFAULT_NETWORK_TIMEOUT_SECONDS, string serviceURL = null);

        void SetConfiguration(ManagementConfiguration managementConfiguration);

        /// <summary>
        /// Initializes the service with the configuration; ManagementService calls it on every service it hands out.
        /// </summary>
        void Initialize(ManagementConfiguration configuration);

        bool IsInitialized();

        bool IsOnline(bool throwExceptions = false);
    }
}
