/*
 * Creates product features in one of three ways: empty, from a feature code with fixed floating
 * defaults, or from a DTO returned by the management API. The DTO path copies the stored fields.
 * It then parses the compact validity string into a number and a unit, and maps the floating
 * flags, timeout and user count.
 */
using System;
using System.Runtime.InteropServices;
using SoldeRo.Dto;

namespace SoldeRo
{
    public partial class ProductFeature : IProductFeature
    {

        public ProductFeature()
        {
        }
        /// <summary>
        /// Construct a product feature object from a code
        /// </summary>
        /// <param name="code">Feature code</param>
        public ProductFeature(string code)
        {
            // A feature built from a code alone starts with a 120 floating timeout, one floating
            // user and a validity value of 1. The validity unit is left at its default.
            Code = code;
            FloatingTimeout = 120;
            FLoatingUsers = 1;
            ValidityDurationValue = 1;
        }

        /// <summary>
        /// Where a property is assigned in both blocks below, the value from the later block is the
        /// one kept.
        /// </summary>
        internal ProductFeature(ProductFeatureDto feature)
        {
            Id = feature.Id;
            CreatedAt = feature.CreatedAt;
            UpdatedAt = feature.UpdatedAt;
            Name = feature.Name;
            Code = feature.Code;
            MaxConsumption = feature.MaxConsumptions;
            FeatureType = feature.Type;
            IsDeleted = feature.IsDeleted;
            ExpiryDate = feature.ExpiryDate;
            AllowOverages = feature.AllowOverages;
            ResetConsumption = feature.ResetConsumption;
            MaxOverages = feature.MaxOverages;
            ConsumptionPeriod = feature.ConsumptionPeriod;
            Metadata = feature.Metadata;

            Id = feature.Id;
            Code = feature.Code;
            Name = feature.Name;
            CreatedAt = feature.CreatedAt;
            UpdatedAt = feature.UpdatedAt;
            FeatureType = feature.Type;
            MaxConsumption = feature.MaxConsumptions;
            AllowUnlimitedConsumptions = feature.AllowUnlimitedConsumptions;
            AllowNegativeConsumptions = feature.AllowNegativeConsumptions;
            AllowOverages = feature.AllowOverages;
            MaxOverages = feature.MaxOverages;
            ResetConsumption = feature.ResetConsumption;
            ConsumptionPeriod = feature.ConsumptionPeriod;
            // An empty or null ExpiryDateStr gives DateTime.MinValue. Otherwise the DTO's parsed
            // ExpiryDate is used.
            ExpiryDate = string.IsNullOrEmpty(feature.ExpiryDateStr) ? DateTime.MinValue : feature.ExpiryDate;
            IsDeleted = feature.IsDeleted;
            Metadata = feature.Metadata;

            // A null or empty duration means no validity period: value 0 and unit None.
            if (String.IsNullOrEmpty(feature.ValidDuration))
            {
                ValidityDurationValue = 0;
                ValidityDurationUnit = ValidityDurationUnit.None;
            }
            else
            {
                // The last character is the unit and the rest is the number. For example, "3m"
                // gives 3 Months and "12d" gives 12 Days, while "5w" gives 5 with unit None.
                var valUnit = feature.ValidDuration.Substring(0, feature.ValidDuration.Length - 1);
                var dayUnit = feature.ValidDuration[feature.ValidDuration.Length-1];
                if (Int32.TryParse(valUnit, out int val))
                {
                    ValidityDurationValue = val;
                    ValidityDurationUnit =
                        dayUnit == 'y'
                            ? ValidityDurationUnit.Years
                            : dayUnit == 'm'
                                ? ValidityDurationUnit.Months
                                : dayUnit == 'd' ? ValidityDurationUnit.Days : ValidityDurationUnit.None;
                }
                else
                {
                    // A string whose numeric part does not parse, such as "m" or "xm", falls back
                    // to 0 and None.
                    ValidityDurationValue = 0;
                    ValidityDurationUnit = ValidityDurationUnit.None;
                }
                
            }

            IsOfflineFloating = feature.IsFloating;
            IsFLoatingCloud = feature.IsFloatingCloud;
            // A null floating timeout becomes 0.
            FloatingTimeout = feature.FloatingTimeout ?? 0;
            FLoatingUsers = feature.FloatingUsers;
        }
    }
}
