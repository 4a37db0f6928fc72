namespace SoldeRo
{
    /// <summary>
    /// Default values shared by the management SDK.
    /// </summary>
    internal static class Constants
    {
        /// <summary>
        /// Network timeout in seconds used when none is given.
        /// </summary>
        public const int DEFAULT_NETWORK_TIMEOUT_SECONDS = 7;
    }
}
