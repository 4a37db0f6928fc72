using System.Runtime.InteropServices;

namespace SoldeRo
{
    /// <summary>
    /// Management configuration interface.
    /// </summary>
    [Guid("3936E354-C85F-49BE-B3DE-EC0F923E46B9")]
    public interface IManagementConfiguration
    {
        /// <summary>
        /// Api key that is used to authorize requests.
        /// </summary>
        string ApiKey { get; set; }

        /// <summary>
        /// Is logging enabled.
        /// </summary>
        bool IsLoggingEnabled { get; }

        /// <summary>
        /// Log file path.
        /// </summary>
        string LogFilePath { get; }

        /// <summary>
        /// SDK version.
        /// </summary>
        string SdkVersion { get; }

        /// <summary>
        /// API version.
        /// </summary>
        uint SoldeRoAPIVersion { get; }

        /// <summary>
        /// Proxy settings.
        /// </summary>
        ProxySettings Proxy { get; set; }

        /// <summary>
        /// Network timeout in seconds.
        /// </summary>
        int NetworkTimeout { get; set; }

        /// <summary>
        /// Extended options.
        /// </summary>
        ManagementExtendedOptions ExtendedOptions { get; set; }
    }
}
