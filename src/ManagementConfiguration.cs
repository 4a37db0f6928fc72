using SoldeRo.Utils;
using System;
using System.Runtime.InteropServices;

namespace SoldeRo
{
    /// <summary>
    /// Configuration object for SoldeRo Management service.
    /// </summary>
    [Guid("86AA7B11-D706-3F3C-A7E7-248BB9759EB2")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Serializable]
    public class ManagementConfiguration : IManagementConfiguration
    {
        private ManagementExtendedOptions _extendedOptions;
        private const string SdkVersionValue = "1.17.0";
        private const int SoldeRoAPIVersionValue = 1;

        // service url
        private string _baseServiceUrl = "https://saas.soldero.com/";

        /// <summary>
        /// ManagementConfiguration constructor without parameters.
        /// Used by DI
        /// </summary>
        public ManagementConfiguration()
        {
            // Assigning through the setter builds the service URL and resolves the log path even
            // when there is no key.
            ExtendedOptions = new ManagementExtendedOptions();
        }

        /// <summary>
        /// Create ManagementConfiguration from ManagementKey.
        /// </summary>
        /// <param name="managementKey"> SoldeRo management key. </param>
        /// <param name="extendedOptions"> Extended Options (Proxy, logging, timeout) </param>
        public ManagementConfiguration(string managementKey, ManagementExtendedOptions extendedOptions = null)
        {
            if (string.IsNullOrEmpty(managementKey))
            {
                throw new ArgumentException("Management key can not be empty.");
            }

            ApiKey = managementKey;
            // A null value falls back to default options inside the setter.
            ExtendedOptions = extendedOptions;
        }

        /// <summary>
        /// Api key that is used to authorize your requests
        /// with SoldeRo Cloud.
        /// </summary>
        public string ApiKey { get; set; }

        /// <summary>
        /// Flag to determine if logging in file is enabled
        /// </summary>
        public bool IsLoggingEnabled { get; protected set; }

        internal string ServiceURL { get; set; }

        internal string BaseServiceUrl { get => _baseServiceUrl; set => _baseServiceUrl = value; }

        /// <summary>
        /// The folder where logs will be saved; the log file SoldeRoLog.txt is created inside it.
        /// </summary>
        public string LogFilePath { get; private set; }

        /// <summary>
        /// Get version of the SDK
        /// </summary>
        public string SdkVersion => SdkVersionValue;

        /// <summary>
        /// Get version of the SoldeRo API
        /// </summary>
        public uint SoldeRoAPIVersion => SoldeRoAPIVersionValue;

        /// <summary>
        /// The proxy settings of the server used by the SDK.
        /// </summary>
        public ProxySettings Proxy
        {
            get => ExtendedOptions.Proxy;
            set => ExtendedOptions.Proxy = value;
        }

        /// <summary>
        /// network timeout in seconds.
        /// </summary>
        public int NetworkTimeout
        {
            get => ExtendedOptions.NetworkTimeout;
            set => ExtendedOptions.NetworkTimeout = value;
        }

        /// <summary>
        /// Advanced configuration options
        /// </summary>
        public ManagementExtendedOptions ExtendedOptions
        {
            get => _extendedOptions;
            set
            {
                if (value == null)
                {
                    _extendedOptions = new ManagementExtendedOptions();
                }
                else
                {
                    _extendedOptions = value;
                }

                // An empty ServiceURL in the options keeps the earlier base address.
                if (!string.IsNullOrEmpty(ExtendedOptions.ServiceURL))
                    BaseServiceUrl = ExtendedOptions.ServiceURL;

                ServiceURL = BaseServiceUrl;

                if (!ServiceURL.EndsWith("/"))
                {
                    ServiceURL += "/";
                }

                ServiceURL = ServiceURL + "api/v" + SoldeRoAPIVersion + "/";

                // The existing log is cleared on every assignment of options, before the new
                // folder is chosen.
                Logger.DeleteLog();

                LogFilePath = LogFileRepository.GetLogFilePath(ExtendedOptions.LogFilePath);
                IsLoggingEnabled = ExtendedOptions.EnableLogging;
                if (IsLoggingEnabled)
                {
                    // The log folder changes only when logging is enabled; otherwise the logger's
                    // earlier folder is kept.
                    Logger.LogFolder = LogFilePath;
                }
            }
        }
    }

    /// <summary>
    /// Advanced options of the management SDK.
    /// </summary>
    [Serializable]
    [Guid("85E9A215-274F-3860-8833-35E34AEE122E")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class ManagementExtendedOptions : IManagementExtendedOptions
    {
        public ManagementExtendedOptions()
        {
            NetworkTimeout = Constants.DEFAULT_NETWORK_TIMEOUT_SECONDS;
            EnableLogging = false;
            Proxy = new ProxySettings();
        }

        /// <summary>
        /// Path to which the management SDK writes logs (if logging is enabled) and offline license files. Mandatory parameter.
        /// </summary>
        /// <value> Log file path</value>
        public string LogFilePath { get; set; }

        /// <summary>
        /// Bool parameter that turns on/off the logging
        /// Flag to determine if logging in file is enabled
        /// </summary>
        /// <value> Is Logging enabled </value>
        public bool EnableLogging { get; set; }

        /// <summary>
        /// Service URL
        /// The URL of the SoldeRo Cloud.
        /// Do not set it unless you need to use a local installation
        /// of the service.
        /// </summary>
        /// <value> service url</value>
        public string ServiceURL { get; set; }

        /// <summary>
        /// The proxy settings of the server used by the SDK.
        /// </summary>
        public ProxySettings Proxy { get; set; }

        /// <summary>
        /// The number of seconds the request waits before throwing an Timeout exception (default is 7 seconds).
        /// network timeout in seconds.
        /// </summary>
        /// <value> Network timeout value in seconds </value>
        public int NetworkTimeout { get; set; }
    }

    /// <summary>
    /// Settings for reaching the service through a proxy server. The class is visible to COM with a
    /// fixed Guid and no generated class interface, so COM clients reach these members only through
    /// IProxySettings, and the Guid has to stay the same for clients that are already registered.
    /// </summary>
    [Serializable]
    [Guid("1D201A5A-7239-3123-9D3E-9ED00526E2C6")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class ProxySettings : IProxySettings
    {
        private bool _useDefaultCredentials = false;

        public ProxySettings()
        {
        }

        /// <summary>
        /// Default credentials are on by default, and turning them on blanks the user and password.
        /// </summary>
        public ProxySettings(string proxyUri, bool useDefaultCredentials = true)
        {
            ProxyUri = proxyUri;
            UseDefaultCredentials = useDefaultCredentials;
        }

        public ProxySettings(string user, string password)
        {
            User = user;
            Password = password;
        }

        public ProxySettings(string user, string password, string proxyUri)
        {
            User = user;
            Password = password;
            ProxyUri = proxyUri;
        }

        /// <summary>
        /// Proxy address used for management SDK requests
        /// The Proxy Uniform Resource Locator (URI) of a proxy server.
        /// </summary>
        public string ProxyUri { get; set; }

        /// <summary>
        /// username used for authentication with the proxy
        /// The User Name of the user on the proxy server.
        /// </summary>
        public string User { get; set; }

        /// <summary>
        /// password used for authentication with the proxy
        /// The Password for the user on the proxy server.
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// use default windows credentials for authentication with the proxy
        /// Use default proxy credentials with proxy server.
        /// Take a look at the documentation of System.Net.CredentialCache.DefaultCredentials
        /// for the information.
        /// If true, the User and Password proprties are ignored.
        /// </summary>
        public bool UseDefaultCredentials
        {
            get => _useDefaultCredentials;
            set
            {
                // Turning default credentials on clears any stored user and password. Turning them
                // off restores nothing.
                if (value)
                {
                    User = string.Empty;
                    Password = string.Empty;
                }
                _useDefaultCredentials = value;
            }
        }

        internal bool IsCustomProxySet()
        {
            return !string.IsNullOrEmpty(ProxyUri);
        }

        /// <summary>
        /// Only the user decides this; a password without a user does not count as custom
        /// credentials.
        /// </summary>
        internal bool IsCustomCredsSet()
        {
            return !string.IsNullOrEmpty(User);
        }
    }
}
