namespace SoldeRo
{
    /// <summary>
    /// Unit of a product feature's validity duration.
    /// </summary>
    public enum ValidityDurationUnit
    {
        /// <summary>
        /// None.
        /// </summary>
        None,

        /// <summary>
        /// Days.
        /// </summary>
        Days,

        /// <summary>
        /// Months.
        /// </summary>
        Months,

        /// <summary>
        /// Years.
        /// </summary>
        Years
    }
}
