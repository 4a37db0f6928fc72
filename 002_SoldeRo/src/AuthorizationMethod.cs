namespace SoldeRo
{
    /// <summary>
    /// Authorization mode enumeration.
    /// </summary>
    public enum AuthorizationMethod
    {
        /// <summary>
        /// Unrecognized value.
        /// </summary>
        Invalid = 0,

        /// <summary>
        /// Key-based.
        /// </summary>
        KeyBased,

        /// <summary>
        /// User-based.
        /// </summary>
        UserBased
    }
}
