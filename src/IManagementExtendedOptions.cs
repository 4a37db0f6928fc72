using System.Runtime.InteropServices;

namespace SoldeRo
{
    /// <summary>
    /// Management extended options interface.
    /// </summary>
    [Guid("A6490D07-0938-4CE1-BE95-94E3F72A143E")]
    public interface IManagementExtendedOptions
    {
        /// <summary>
        /// Log file path.
        /// </summary>
        string LogFilePath { get; set; }

        /// <summary>
        /// Is logging enabled.
        /// </summary>
        bool EnableLogging { get; set; }

        /// <summary>
        /// Service URL.
        /// </summary>
        string ServiceURL { get; set; }

        /// <summary>
        /// Proxy settings.
        /// </summary>
        ProxySettings Proxy { get; set; }

        /// <summary>
        /// Network timeout in seconds.
        /// </summary>
        int NetworkTimeout { get; set; }
    }
}
