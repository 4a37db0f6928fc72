using System;

namespace SoldeRo
{
    /// <summary>
    /// Lets COM clients, which cannot easily build typed arrays, fill a LicenseDetails array one
    /// slot at a time.
    /// </summary>
    public partial interface ILicenseDetailsArrayWrapper
    {
        /// <summary>
        /// Must be called before Add; calling it again discards the slots filled so far.
        /// Allocates size slots. Call it before Add.
        /// </summary>
        void Init(uint size);

        /// <summary>
        /// Fills the slot at index with a LicenseDetails made from these values, replacing any entry
        /// there. An index past the end grows the array; without Init, the array is made index + 1 long.
        /// </summary>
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
        /// Returns the array that was filled.
        /// </summary>
        LicenseDetails[] GetArray();
    }
}
