using System;

namespace SoldeRo
{
    /// <summary>
    /// Lets COM clients, which cannot easily build typed arrays, fill a LicenseDetails array one
    /// slot at a time.
    /// </summary>
    public interface ILicenseDetailsArrayWrapper
    {
        /// <summary>
        /// Must be called before Add; calling it again discards the slots filled so far.
        /// </summary>
        void Init(uint size);

        void Add(uint index,
            string LicenseKey,
            LicenseUser[] LicenseUsers,
            string ValidityDuration,
            string ValidityEndDate,
            string MaintenanceDuration,
            ConsumptionPeriod ConsumptionPeriod,
            long MaxConsumptions,
            long MaxOverages,
            int MaxTransfers,
            ProductFeature[] Features,
            LicenseType Type,
            uint MaxActivations,
            bool PreventVM,
            bool IsTrial,
            bool EnableMaintenancePeriod,
            bool AllowOverages,
            bool ResetConsumption,
            CustomField[] CustomFields);

        /// <summary>
        /// Returns the array as it stands, so slots never passed to Add stay null.
        /// </summary>
        LicenseDetails[] GetArray();
    }
}
