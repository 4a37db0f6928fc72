using SoldeRo.Dto;
using System;
using System.Runtime.InteropServices;

namespace SoldeRo
{
    /// <summary>
    /// Configuration object for SoldeRo Management service.
    /// </summary>
    [ComVisible(true)]
    [Guid("86AA7B11-D706-3F3C-A7E7-248BB9759EB2")]
    [ClassInterface(ClassInterfaceType.None)]
    [Serializable]
    public class ManagementConfiguration : IManagementConfiguration
    {
        /// <summary>
        /// Api key that is used to authorize your requests
        /// with SoldeRo Cloud.
        /// </summary>
        public string ApiKey { get; set; }
        /// <summary>
        /// Flag to determine if logging in file is enabled
        /// </summary>
        public bool IsLoggingEnabled { get; protected set; }
        /// <summary>
        /// The full path including log file name where logs will be saved.
        /// </summary>
        public string LogFilePath { get; }
        /// <summary>
        /// Get version of the SDK
        /// </summary>
        public string SdkVersion { get; }
        /// <summary>
        /// Get version of the SoldeRo API
        /// </summary>
        public uint SoldeRoAPIVersion { get; }
        /// <summary>
        /// The proxy settings of the server used by the SDK.
        /// </summary>
        public ProxySettings Proxy { get; set; }
        /// <summary>
        /// network timeout in seconds.
        /// </summary>
        public int NetworkTimeout { get; set; }
        /// <summary>
        /// Advanced configuration options
        /// </summary>
        public ManagementExtendedOptions ExtendedOptions { get; set; }
    }
}
