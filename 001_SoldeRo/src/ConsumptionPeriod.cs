namespace SoldeRo
{
    /// <summary>
    /// None is last, so it is 4 rather than 0; the default value of this enum is Daily, not None.
    /// </summary>
    public enum ConsumptionPeriod
    {
        Daily,
        Weekly,
        Monthly,
        Annually,
        None
    }
}
