using System;
using System.Runtime.InteropServices;

namespace SoldeRo
{
    [Serializable]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("4C50E9C4-5516-4954-8B71-9345EB39537E")]
    public partial class LicenseDetailsArrayWrapper : ILicenseDetailsArrayWrapper
    {
        /// <summary>
        /// A size of 0 gives an empty array on which every Add call fails.
        /// </summary>
        public void Init(uint size)
        {
            Array = new LicenseDetails[size];
        }

        /// <summary>
        /// Fills one slot. Calling again with the same index overwrites the earlier entry. An index
        /// at or past the size from Init throws IndexOutOfRangeException.
        /// </summary>
        public void Add(uint index,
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
                CustomField[] CustomFields
            )
        {
            // Array stays null until Init has been called.
            if (Array == null)
            {
                throw new Exception($"Array not initialized. Call Init(size) method first");
            }
            // MaintenancePeriod, ConsumptionPeriodStr, Note, Metadata and PolicyCode are not taken
            // as parameters and stay unset.
            Array[index] = new LicenseDetails
            {
                LicenseKey = LicenseKey,
                MaintenanceDuration = MaintenanceDuration,
                ValidityDuration = ValidityDuration,
                ConsumptionPeriod = ConsumptionPeriod,
                MaxConsumptions = MaxConsumptions,
                MaxOverages = MaxOverages,
                MaxTransfers = MaxTransfers,
                ValidityEndDate = ValidityEndDate,
                LicenseUsers = LicenseUsers,
                ProductFeatures = Features,
                Type = Type,
                MaxActivations = MaxActivations,
                PreventVM = PreventVM,
                IsTrial = IsTrial,
                EnableMaintenancePeriod = EnableMaintenancePeriod,
                AllowOverages = AllowOverages,
                ResetConsumption = ResetConsumption,
                CustomFields = CustomFields
            };
        }

        /// <summary>
        /// Returns the same array, not a copy, so later Add calls change what the caller already
        /// holds.
        /// </summary>
        public LicenseDetails[] GetArray() => Array;
    }
}
