namespace SoldeRo
{
    /// <summary>
    /// Consumption period enumeration.
    /// None is last, so it is 4 rather than 0; the default value of this enum is Daily, not None.
    /// </summary>
    public enum ConsumptionPeriod
    {
        /// <summary>
        /// Daily.
        /// </summary>
        Daily,

        /// <summary>
        /// Weekly.
        /// </summary>
        Weekly,

        /// <summary>
        /// Monthly.
        /// </summary>
        Monthly,

        /// <summary>
        /// Annually.
        /// </summary>
        Annually,

        /// <summary>
        /// None.
        /// </summary>
        None
    }
}
