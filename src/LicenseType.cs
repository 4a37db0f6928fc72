namespace SoldeRo
{
    /// <summary>
    /// License type enumeration.
    /// </summary>
    public enum LicenseType
    {
        /// <summary>
        /// Perpetual.
        /// </summary>
        Perpetual,

        /// <summary>
        /// Subscription.
        /// </summary>
        Subscription,

        /// <summary>
        /// Time limited.
        /// </summary>
        TimeLimited,

        /// <summary>
        /// Consumption.
        /// </summary>
        Consumption,

        /// <summary>
        /// Lease.
        /// </summary>
        Lease,

        /// <summary>
        /// Unknown.
        /// </summary>
        Unknown
    }
}
