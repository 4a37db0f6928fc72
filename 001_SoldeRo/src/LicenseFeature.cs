using SoldeRo.Util;
using System;
using System.Runtime.InteropServices;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SoldeRo
{
    [Serializable]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("ED57E9A1-D6A2-3E0F-9484-D43D672F3291")]
    public partial class LicenseFeature : IEquatable<LicenseFeature>, ILicenseFeature
    {
        /// <summary>
        /// Feature kind as a string from the service is mapped to this enum.
        /// </summary>
        public enum Type
        {
            /// <summary>
            /// Used for unrecognized strings; a feature of this type reports DateTimeUtil.NoDate as
            /// its expiry.
            /// </summary>
            None, // Default value - use that is default is none
            Activation,
            Consumption
        }
        #region Methods

        /// <summary>
        /// Convert string to type.
        /// </summary>
        /// <param name="value"></param>
        public static Type FeatureTypeFromString(string value)
        {
            // Matching is case-sensitive, so "activation" maps to None.
            return value switch
            {
                "ACTIVATION" => Type.Activation,
                "CONSUMPTION" => Type.Consumption,
                _ => Type.None,
            };
        }

        /// <summary>
        /// Compares expiry in UTC so local-zone differences do not matter. Name and Metadata are
        /// left out on purpose, and ReplaceFeature relies on that.
        /// </summary>
        public bool Equals(LicenseFeature other)
        {
            if (other ==null)
                return false;

            return Code == other.Code &&
                   FeatureType == other.FeatureType &&
                   ExpiryDate.ToUniversalTime() == other.ExpiryDate.ToUniversalTime() &&
                   MaxConsumption == other.MaxConsumption &&
                   TotalConsumption == other.TotalConsumption;
        }

        public override bool Equals(object obj)
        {
            if (obj is LicenseFeature other)
            {
                return Equals(other);
            }
            return false;
        }

        /// <summary>
        /// Built from the same members as Equals, so features that are equal also get equal hash
        /// codes.
        /// </summary>
        public override int GetHashCode()
        {
            return (Code + FeatureType + ExpiryDate + MaxConsumption + TotalConsumption).GetHashCode();
        }

        public override string ToString()
        {
#pragma warning disable CA2100 // Review SQL queries for security vulnerabilities

            string v = $"Code = {Code}; Name = {Name}; Type = {FeatureType};" +
                       $"ExpiryDate = {ExpiryDate}; " +
                       $"MaxConsumptions = {MaxConsumption}; TotalConsumptions = {TotalConsumption}";
#pragma warning restore CA2100 // Review SQL queries for security vulnerabilities
            return v;
        }

        public string Code { get; }

        public string Name { get; }

        public Type FeatureType { get; }

        public long MaxConsumption { get; }

        public long TotalConsumption { get; }

        /// <summary>
        /// Compares the local expiry, which is set to the end of the day, with the local time now.
        /// </summary>
        public bool IsExpired()
        {
            return ExpiryDate <= DateTime.Now;
        }

        public DateTime ExpiryDate
        {
            get
            {
                return ExpiryDateUtc.ToLocalTime();
            }
        }
        public DateTime ExpiryDateUtc
        {
            get
            {
                // Expiry is pushed to the end of its day, so a feature stays usable for the whole
                // of its last date.
                var inputDate = FeatureType == Type.None ? DateTimeUtil.NoDate : DateTimeUtil.AdjustToEndOfDay(ExpiryDateUtcInternal);
                return inputDate;
            }
        }

        public string Metadata { get; set; }

        #endregion Methods
    }
}
