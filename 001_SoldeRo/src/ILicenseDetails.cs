using System;

namespace SoldeRo
{
    /// <summary>
    /// Input shape for creating a license; every member is settable so COM clients can fill it
    /// field by field.
    /// </summary>
    public interface ILicenseDetails
    {
        string LicenseKey { get; set; }

        string ValidityDuration { get; set; }

        string ValidityEndDate { get; set; }

        string MaintenanceDuration { get; set; }

        string MaintenancePeriod { get; set; }

        long MaxConsumptions { get; set; }

        ProductFeature[] ProductFeatures { get; set; }

        LicenseType Type { get; set; }

        uint MaxActivations { get; set; }

        bool IsTrial { get; set; }

        bool EnableMaintenancePeriod { get; set; }

        long MaxOverages { get; set; }

        bool AllowOverages { get; set; }

        bool ResetConsumption { get; set; }

        /// <summary>
        /// Raw string form sent to the service; ConsumptionPeriod holds the typed value.
        /// </summary>
        string ConsumptionPeriodStr { get; set; }

        ConsumptionPeriod ConsumptionPeriod { get; set; }

        bool PreventVM { get; set; }

        int MaxTransfers { get; set; }

        LicenseUser[] LicenseUsers { get; set; }

        CustomField[] CustomFields { get; set; }

        string Note { get; set; }
        string Metadata { get; set; }
        /// <summary>
        /// Read-only here; LicenseDetails sets it only through SetPolicyCode, which rejects null or
        /// empty values.
        /// </summary>
        string PolicyCode { get; }
    }
}
