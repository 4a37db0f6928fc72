namespace SoldeRo
{
    /// <summary>
    /// Product type enumeration.
    /// </summary>
    public enum EProductType
    {
        /// <summary>
        /// Unrecognized value.
        /// </summary>
        Unknown
    }
}
