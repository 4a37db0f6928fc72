namespace SoldeRo
{
    /// <summary>
    /// Authorization mode enumeration.
    /// Invalid is the default value zero, so an unset field reads as Invalid.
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
