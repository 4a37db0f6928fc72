using System;
using System.Runtime.InteropServices;

namespace SoldeRo
{
    /// <summary>
    /// Product feature interface.
    /// </summary>
    [Guid("9862A1B0-CFB2-46A6-9DF6-A5992E1B52B9")]
    public interface IProductFeature
    {
        /// <summary>
        /// Feature code.
        /// </summary>
        string Code { get; set; }

        /// <summary>
        /// Max consumptions.
        /// </summary>
        long MaxConsumption { get; set; }

        /// <summary>
        /// Allow unlimited consumptions.
        /// </summary>
        bool AllowUnlimitedConsumptions { get; set; }

        /// <summary>
        /// Allow negative consumptions.
        /// </summary>
        bool AllowNegativeConsumptions { get; set; }

        /// <summary>
        /// Allow overages.
        /// </summary>
        bool AllowOverages { get; set; }

        /// <summary>
        /// Max overages.
        /// </summary>
        long MaxOverages { get; set; }

        /// <summary>
        /// Consumption reset.
        /// </summary>
        bool ResetConsumption { get; set; }

        /// <summary>
        /// Consumption period.
        /// </summary>
        ConsumptionPeriod ConsumptionPeriod { get; set; }

        /// <summary>
        /// Expiry date.
        /// </summary>
        DateTime ExpiryDate { get; set; }

        /// <summary>
        /// Validity duration value.
        /// </summary>
        int ValidityDurationValue { get; set; }

        /// <summary>
        /// Validity duration unit.
        /// </summary>
        ValidityDurationUnit ValidityDurationUnit { get; set; }

        /// <summary>
        /// Metadata.
        /// </summary>
        string Metadata { get; set; }

        /// <summary>
        /// Is offline floating?
        /// </summary>
        bool IsOfflineFloating { get; set; }

        /// <summary>
        /// Is floating cloud?
        /// </summary>
        bool IsFLoatingCloud { get; set; }

        /// <summary>
        /// Floating timeout.
        /// </summary>
        int FloatingTimeout { get; set; }

        /// <summary>
        /// Floating users.
        /// </summary>
        int FLoatingUsers { get; set; }

        /// <summary>
        /// Product feature ID.
        /// </summary>
        uint Id { get; set; }

        /// <summary>
        /// Creation date.
        /// </summary>
        DateTime CreatedAt { get; set; }

        /// <summary>
        /// Update date.
        /// </summary>
        DateTime UpdatedAt { get; set; }

        /// <summary>
        /// Feature name.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Signifies if entity was marked as deleted.
        /// </summary>
        bool IsDeleted { get; set; }

        /// <summary>
        /// Type of product feature.
        /// </summary>
        string FeatureType { get; set; }
    }
}
