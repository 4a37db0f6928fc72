using System.Runtime.InteropServices;

namespace SoldeRo
{
    /// <summary>
    /// Proxy settings interface.
    /// </summary>
    [Guid("F1233609-8D12-42FA-96C7-79177D44837D")]
    public interface IProxySettings
    {
        /// <summary>
        /// Proxy URI.
        /// </summary>
        string ProxyUri { get; set; }

        /// <summary>
        /// Proxy user.
        /// </summary>
        string User { get; set; }

        /// <summary>
        /// Proxy password.
        /// </summary>
        string Password { get; set; }

        /// <summary>
        /// Use default credentials.
        /// </summary>
        bool UseDefaultCredentials { get; set; }
    }
}
