using System;
using SoldeRo.Dto;
using System.Runtime.InteropServices;

namespace SoldeRo
{
    /// <summary>
    /// A feature on an issued license. The expiry is stored in UTC and exposed both as local time
    /// and as UTC.
    /// </summary>
    [Guid("ED57E9A1-D6A2-3E0F-9484-D43D672F3291")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Serializable]
    public class LicenseFeature : IEquatable<LicenseFeature>, ILicenseFeature
    {
        public enum Type { None, Activation, Consumption }

        public static Type FeatureTypeFromString(string value)
        {
            // The match ignores case, and any unknown or null value maps to None.
            if (string.Equals(value, "activation", StringComparison.CurrentCultureIgnoreCase)) return Type.Activation;
            if (string.Equals(value, "consumption", StringComparison.CurrentCultureIgnoreCase)) return Type.Consumption;
            return Type.None;
        }

        private DateTime _expiryDate;
        private long _totalConsumption;

        public bool Equals(LicenseFeature other)
        {
            if (other == null) return false;

            // Equality leaves out Name, expiry and Metadata, but GetHashCode hashes ToString,
            // which includes them. Equal objects may therefore hash differently.
            return Code == other.Code && FeatureType == other.FeatureType &&
                TotalConsumption == other.TotalConsumption && MaxConsumption == other.MaxConsumption;
        }

        public override bool Equals(object obj) => Equals(obj as LicenseFeature);

        public override int GetHashCode() => ToString().GetHashCode();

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
            // Compares the raw UTC field. A feature built with the parameterless constructor has
            // MinValue and so always counts as expired.
            return (DateTime.UtcNow > _expiryDate);
        }

        public DateTime ExpiryDate
        {
            get
            {
                // Converted to local time on every read; use ExpiryDateUtc for comparisons.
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

        public string Metadata { get; set; }
    }
}
