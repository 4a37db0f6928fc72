using System.Runtime.InteropServices;

namespace SoldeRo
{
    /// <summary>
    /// Builds a fixed-size array of LicenseDetails through index-based calls, using only simple
    /// parameter types.
    /// </summary>
    [Guid("83711CA8-9319-4257-95D8-DB8427A2D435")]
    public interface ILicenseDetailsArrayWrapper
    {
        /// <summary>
        /// Fills the slot at index with a LicenseDetails made from these values. The index must be
        /// below the size given to Init.
        /// </summary>
        void Add(uint index, string LicenseKey, LicenseUser[] LicenseUsers, string ValidityDuration,
            string ValidityEndDate, string MaintenanceDuration,
            ConsumptionPeriod ConsumptionPeriod, long MaxConsumptions,
            long MaxOverages, int MaxTransfers,
            ProductFeature[] Features, LicenseType Type, uint MaxActivations, bool PreventVM, bool IsTrial,
            bool EnableMaintenancePeriod, bool AllowOverages, bool ResetConsumption, CustomField[] CustomFields);
        /// <summary>
        /// Returns the array that was filled.
        /// </summary>
        LicenseDetails[] GetArray();
        /// <summary>
        /// Allocates size slots. Call it before Add.
        /// </summary>
        void Init(uint size);
    }
}
