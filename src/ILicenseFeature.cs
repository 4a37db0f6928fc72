using System;
using System.Runtime.InteropServices;

namespace SoldeRo
{
    /// <summary>
    /// License feature.
    /// One feature granted by a license; every member but Metadata is read-only.
    /// </summary>
    [Guid("860EA938-F31F-3F9E-A727-3232DF5C95B5")]
    public interface ILicenseFeature
    {
        /// <summary>
        /// Feature code.
        /// </summary>
        string Code { get; }

        /// <summary>
        /// Feature name.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Feature type.
        /// </summary>
        LicenseFeature.Type FeatureType { get; }

        /// <summary>
        /// Feature maximal consumption.
        /// </summary>
        long MaxConsumption { get; }

        /// <summary>
        /// Feature total consumption.
        /// </summary>
        long TotalConsumption { get; }

        /// <summary>
        /// Feature expiry date. Date is returned in local time zone.
        /// Local-time form of ExpiryDateUtc.
        /// </summary>
        DateTime ExpiryDate { get; }

        /// <summary>
        /// Feature expiry date (UTC).
        /// </summary>
        DateTime ExpiryDateUtc { get; }

        /// <summary>
        /// Human readable description of format.
        /// </summary>
        /// <returns>Human readable license feature description.</returns>
        string ToString();

        /// <summary>
        /// Is this feature expired.
        /// </summary>
        /// <returns>True if feature has expired.</returns>
        bool IsExpired();

        /// <summary>
        /// Metadata associated with license.
        /// </summary>
        string Metadata { get; set; }
    }
}
