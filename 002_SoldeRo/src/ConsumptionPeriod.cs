namespace SoldeRo
{
    /// <summary>
    /// Consumption period enumeration.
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
