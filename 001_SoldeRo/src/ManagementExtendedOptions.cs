using System;
using System.Runtime.InteropServices;

namespace SoldeRo
{
    /// <summary>
    /// Advanced options of the management SDK.
    /// </summary>
    [ComVisible(true)]
    [Guid("85E9A215-274F-3860-8833-35E34AEE122E")]
    [ClassInterface(ClassInterfaceType.None)]
    [Serializable]
    public class ManagementExtendedOptions : IManagementExtendedOptions
    {
        /// <summary>
        /// The full path including log file name where logs will be saved.
        /// </summary>
        public string LogFilePath { get; set; }
        /// <summary>
        /// Flag to determine if logging in file is enabled
        /// </summary>
        public bool EnableLogging { get; set; }
        /// <summary>
        /// The URL of the SoldeRo Cloud.
        /// Do not set it unless you need to use a local installation 
        /// of the service.
        /// </summary>
        public string ServiceURL { get; set; }
        /// <summary>
        /// The proxy settings of the server used by the SDK.
        /// </summary>
        public ProxySettings Proxy { get; set; }
        /// <summary>
        /// network timeout in seconds.
        /// </summary>
        public int NetworkTimeout { get; set; }
    }
}
