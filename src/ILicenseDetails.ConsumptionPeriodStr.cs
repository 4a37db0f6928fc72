/*
 * Adds a string property that can be both read and written to ILicenseDetails.
 */
using System;

namespace SoldeRo
{
    public partial interface ILicenseDetails
    {
        string ConsumptionPeriodStr { get; set; }
    }
}
