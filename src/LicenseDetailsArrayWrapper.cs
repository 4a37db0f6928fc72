using System;
using SoldeRo.Dto;
using System.Runtime.InteropServices;

namespace SoldeRo
{
    /// <summary>
    /// COM-friendly builder for a LicenseDetails array, filled by index and used for bulk license
    /// creation.
    /// </summary>
    [Guid("4C50E9C4-5516-4954-8B71-9345EB39537E")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Serializable]
    public class LicenseDetailsArrayWrapper : ILicenseDetailsArrayWrapper
    {
        /// <summary>
        /// Null until Init or the first Add, so GetArray can return null.
        /// </summary>
        private LicenseDetails[] detailsArray;

        /// <summary>
        /// Inits array of <see cref="LicenseDetails"/> with given capacity.
        /// </summary>
        /// <param name="size">Array size. Valid indexes are 0 to size - 1.</param>
        public void Init(uint size)
        {
            // Calling Init again discards every entry already added.
            detailsArray = new LicenseDetails[size];
        }

        /// <summary>
        /// Adds the given parameters to this wrapper's array of <see cref="LicenseDetails"/> at specified index.
        /// </summary>
        /// <param name="index">Array position index where to store the license.</param>
        /// <param name="LicenseKey"><see cref="LicenseDetails.LicenseKey"/></param>
        /// <param name="LicenseUsers"><see cref="LicenseDetails.LicenseUsers"/></param>
        /// <param name="ValidityDuration"><see cref="LicenseDetails.ValidityDuration"/></param>
        /// <param name="ValidityEndDate"><see cref="LicenseDetails.ValidityEndDate"/></param>
        /// <param name="MaintenanceDuration"><see cref="LicenseDetails.MaintenanceDuration"/></param>
        /// <param name="ConsumptionPeriod"><see cref="LicenseDetails.ConsumptionPeriod"/></param>
        /// <param name="MaxConsumptions"><see cref="LicenseDetails.MaxConsumptions"/></param>
        /// <param name="MaxOverages"><see cref="LicenseDetails.MaxOverages"/></param>
        /// <param name="MaxTransfers"><see cref="LicenseDetails.MaxTransfers"/></param>
        /// <param name="Features"><see cref="LicenseDetails.ProductFeatures"/></param>
        /// <param name="Type"><see cref="LicenseDetails.Type"/></param>
        /// <param name="MaxActivations"><see cref="LicenseDetails.MaxActivations"/></param>
        /// <param name="PreventVM"><see cref="LicenseDetails.PreventVM"/></param>
        /// <param name="IsTrial"><see cref="LicenseDetails.IsTrial"/></param>
        /// <param name="EnableMaintenancePeriod"><see cref="LicenseDetails.EnableMaintenancePeriod"/></param>
        /// <param name="AllowOverages"><see cref="LicenseDetails.AllowOverages"/></param>
        /// <param name="ResetConsumption"><see cref="LicenseDetails.ResetConsumption"/></param>
        /// <param name="CustomFields"><see cref="LicenseDetails.CustomFields"/></param>
        public void Add(uint index, string LicenseKey, LicenseUser[] LicenseUsers, string ValidityDuration,
            string ValidityEndDate, string MaintenanceDuration, ConsumptionPeriod ConsumptionPeriod, long MaxConsumptions,
            long MaxOverages, int MaxTransfers, ProductFeature[] Features, LicenseType Type, uint MaxActivations,
            bool PreventVM, bool IsTrial, bool EnableMaintenancePeriod, bool AllowOverages, bool ResetConsumption,
            CustomField[] CustomFields)
        {
            // Init for one license after last (0-indexed) if we use this instead of Init.
            if (detailsArray == null)
            {
                // Without Init, the first Add makes the array exactly index plus 1 long. Adding at
                // 3 first gives length 4 with null at 0 to 2.
                Init(index + 1);
            }
            // Resize array if current one is not big enough.
            if ((index + 1) > detailsArray.GetLength(0))
            {
                // The array only ever grows. Indexes that are skipped stay null, and the cast to
                // int overflows when index is above int.MaxValue.
                System.Array.Resize(ref detailsArray, (int)index + 1);
            }
            // MaintenancePeriod, Note, Metadata and PolicyCode are not taken
            // as parameters and stay unset.
            // A fresh LicenseDetails is built each call, so its constructor defaults apply and an
            // existing entry at the same index is replaced, not merged.
            LicenseDetails details = new LicenseDetails
            {
                LicenseKey = LicenseKey,
                LicenseUsers = LicenseUsers,
                ValidityDuration = ValidityDuration,
                ValidityEndDate = ValidityEndDate,
                MaintenanceDuration = MaintenanceDuration,
                MaxConsumptions = MaxConsumptions,
                ProductFeatures = Features,
                Type = Type,
                MaxActivations = MaxActivations,
                IsTrial = IsTrial,
                EnableMaintenancePeriod = EnableMaintenancePeriod,
                CustomFields = CustomFields,
                MaxOverages = MaxOverages,
                MaxTransfers = MaxTransfers,
                AllowOverages = AllowOverages,
                ResetConsumption = ResetConsumption,
                ConsumptionPeriod = ConsumptionPeriod,
                PreventVM = PreventVM
            };
            detailsArray[index] = details;
        }

        public LicenseDetails[] GetArray()
        {
            // Returns the live array, not a copy, and it may contain null entries where indexes
            // were skipped.
            return detailsArray;
        }
    }
}
