using System;

namespace SoldeRo
{
    /// <summary>
    /// Read-only view of one feature granted by a license.
    /// </summary>
    public interface ILicenseFeature
    {
        #region Methods

        string Code { get; }

        string Name { get; }

        LicenseFeature.Type FeatureType { get; }

        long MaxConsumption { get; }

        long TotalConsumption { get; }

        bool IsExpired();

        /// <summary>
        /// Local-time form of ExpiryDateUtc.
        /// </summary>
        DateTime ExpiryDate { get; }

        DateTime ExpiryDateUtc { get; }

        string Metadata { get; set; }

        #endregion Methods
    }
}
