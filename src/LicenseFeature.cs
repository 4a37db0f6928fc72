/*
 * Models one license feature, built empty, from a code and kind, or from a LicenseFeatureDto; the
 * properties declared here have private setters. The kind is parsed from a text label into Type. A
 * single stored expiry field backs both ExpiryDate (local time) and ExpiryDateUtc, and IsExpired
 * compares it with the current UTC time. ToString adds consumption counts only for consumption
 * features.
 */
using System;
using SoldeRo.Dto;
using System.Runtime.InteropServices;

namespace SoldeRo
{
    public partial class LicenseFeature : IEquatable<LicenseFeature>, ILicenseFeature
    {
        /// <summary>
        /// Convert string to type.
        /// </summary>
        /// <param name="value"></param>
        public static Type FeatureTypeFromString(string value)
        {
            // The comparison ignores case, so "Activation" and "ACTIVATION" both map to
            // Type.Activation; null or any other text gives Type.None.
            if (string.Equals(value, "activation", StringComparison.CurrentCultureIgnoreCase)) return Type.Activation;
            if (string.Equals(value, "consumption", StringComparison.CurrentCultureIgnoreCase)) return Type.Consumption;
            return Type.None;
        }

        /// <summary>
        /// The public constructors leave this at DateTime.MinValue, so those features report
        /// IsExpired as true.
        /// </summary>
        private DateTime _expiryDate;
        private long _totalConsumption;

        public LicenseFeature()
        {
            FeatureType = Type.None;
            MaxConsumption = 0;
            TotalConsumption = 0;
        }

        public LicenseFeature(string code, Type type)
        {
            Code = code;
            FeatureType = type;
            MaxConsumption = 0;
            TotalConsumption = 0;
        }

        public override string ToString()
        {
            var res = string.Format(
                "License feature - {0}, code: {1}, type: {2}, expiry date: {3}, isExpired: {4}",
                Name, Code, FeatureType, ExpiryDate.ToString("dd/MM/yyyy"), IsExpired()
            );

            if (FeatureType == Type.Consumption)
                res += string.Format(", total consumption: {0}, max consumption: {1}", TotalConsumption, MaxConsumption);

            return res;
        }

        internal LicenseFeature(LicenseFeatureDto featureDto)
        {
            Code = featureDto.ProductFeature.Code;
            Name = featureDto.ProductFeature.Name;
            // An unrecognised label leaves the feature as Type.None instead of failing.
            FeatureType = FeatureTypeFromString(featureDto.ProductFeature.Type);
            MaxConsumption = featureDto.MaxConsumption;
            TotalConsumption = featureDto.TotalConsumptions;
            ExpiryDate = featureDto.ExpiryDate;
            Metadata = featureDto.Metadata;
        }
        public string Code { get; private set; }

        public string Name { get; private set; }

        public Type FeatureType { get; private set; }

        public long MaxConsumption { get; private set; }

        public long TotalConsumption
        {
            get
            {
                return _totalConsumption;
            }
            private set
            {
                _totalConsumption = value;
            }
        }

        public bool IsExpired()
        {
            // The comparison is strict, so the feature is not yet expired at the exact expiry
            // instant.
            return (DateTime.UtcNow > _expiryDate);
        }

        public DateTime ExpiryDate
        {
            get
            {
                // This converts on every read; ExpiryDateUtc returns the same field without
                // conversion.
                return _expiryDate.ToLocalTime();
            }
            private set
            {
                _expiryDate = value;
            }
        }

        public DateTime ExpiryDateUtc
        {
            get
            {
                return _expiryDate;
            }
            private set
            {
                _expiryDate = value;
            }
        }
    }
}
