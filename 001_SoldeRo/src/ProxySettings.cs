using System;
using System.Net;
using System.Runtime.InteropServices;

namespace SoldeRo
{
    /// <summary>
    /// Settings for reaching the service through a proxy server. The class is visible to COM with a
    /// fixed Guid and no generated class interface, so COM clients reach these members only through
    /// IProxySettings, and the Guid has to stay the same for clients that are already registered.
    /// </summary>
    [ComVisible(true)]
    [Guid("1D201A5A-7239-3123-9D3E-9ED00526E2C6")]
    [ClassInterface(ClassInterfaceType.None)]
    [Serializable]
    public class ProxySettings : IProxySettings
    {
        /// <summary>
        /// The Proxy Uniform Resource Locator (URI) of a proxy server.
        /// </summary>
        public string ProxyUri { get; set; }
        /// <summary>
        /// The User Name of the user on the proxy server. 
        /// </summary>
        public string User { get; set; }
        /// <summary>
        /// The Password for the user on the proxy server.
        /// </summary>
        public string Password { get; set; }
        /// <summary>
        /// Use default proxy credentials with proxy server.
        /// Take a look at the documentation of System.Net.CredentialCache.DefaultCredentials 
        /// for the information.
        /// If true, the User and Password proprties are ignored.
        /// </summary>
        public bool UseDefaultCredentials { get; set; }
    }
}
