/*
 * Gives LicenseFeature value equality. Two features match when code, feature type, expiry, maximum
 * consumption and total consumption all agree. Expiry dates are converted to UTC before they are
 * compared.
 */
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
        /// None comes first, so it is the zero value a Type field holds until assigned.
        /// </summary>
        public enum Type
        {
            None, // Default value - use that is default is none
            Activation,
            Consumption
        }
        #region Methods

        public bool Equals(LicenseFeature other)
        {
            // A null argument is never equal to a feature.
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
            // Any object that is not a LicenseFeature, null included, compares unequal.
            if (obj is LicenseFeature other)
            {
                return Equals(other);
            }
            return false;
        }

        public override int GetHashCode()
        {
            // Draws on the same five fields that Equals compares.
            return (Code + FeatureType + ExpiryDate + MaxConsumption + TotalConsumption).GetHashCode();
        }

        /// <summary>
        /// Metadata takes no part in Equals or GetHashCode, so features that differ only here
        /// compare equal.
        /// </summary>
        public string Metadata { get; set; }

        #endregion Methods
    }
}
