using System;
using System.Runtime.InteropServices;

namespace SoldeRo
{
    /// <summary>
    /// Represents a specific feature that can be linked to one or more products. A feature enables
    /// license administrators to restrict authorized consumption to a special function like available users
    /// or specific product functions.
    /// </summary>
    [ComVisible(true)]
    [Guid("B184FB30-FA24-4C96-B40D-8C37BEEF98F0"), ClassInterface(ClassInterfaceType.None)]
    [Serializable]
    public partial class ProductFeature : IProductFeature
    {
        /// <summary>Code of the feature</summary>
        public string Code { get; set; }

        /// <summary>
        /// Maximum number of consumptions:
        /// The value for max. consumptions
        /// Set to 0 to avoid consumptions
        /// Only used when allow_unlimited_consumptions is not set to true.
        /// </summary>
        public long MaxConsumption { get; set; }

        /// <summary>Determines whether unlimited consumptions are enabled</summary>
        public bool AllowUnlimitedConsumptions { get; set; }

        /// <summary>Determines whether negative consumption are enabled</summary>
        public bool AllowNegativeConsumptions { get; set; }

        /// <summary>Determines whether overages consumption are enabled</summary>
        public bool AllowOverages { get; set; }

        /// <summary>
        /// Maximum number of consumptions in overage
        /// Set to 0 to avoid consumptions
        /// Only used when allow_unlimited_consumptions is not set to true.
        /// </summary>
        public long MaxOverages { get; set; }

        /// <summary>Determines whether feature consumption is reset</summary>
        public bool ResetConsumption { get; set; }

        /// <summary>The consumption period for this feature. (ONE_OFF, DAYS, WEEKS, MONTHS, YEARS)</summary>
        public ConsumptionPeriod ConsumptionPeriod { get; set; }

        /// <summary>The end date of this license feature. Only applicable when enforcing C&I models</summary>
        public DateTime ExpiryDate { get; set; }

        /// <summary>The number of days/months/weeks/years this license feature should be valid for. The setting
        /// applies to subscription based licenses. Only applicable when enforcing C&I models</summary>
        public int ValidityDurationValue { get; set; }

        /// <summary>The measurement period for the duration. One of: DAYS, WEEKS, MONTHS, YEARS.
        /// The setting applies to subscription based licenses. Only applicable when enforcing C&I models.</summary>
        public ValidityDurationUnit ValidityDurationUnit { get; set; }

        /// <summary> The metadata</summary>
        public string Metadata { get; set; }

        /// <summary>One of IsOfflineFloating, IsFLoatingCloud. Leave empty for Node-locked.</summary>
        public bool IsOfflineFloating { get; set; }

        /// <summary>One of IsOfflineFloating, IsFLoatingCloud. Leave empty for Node-locked.</summary>
        public bool IsFLoatingCloud { get; set; }

        /// <summary>Floating lease duration in seconds.</summary>
        public int FloatingTimeout { get; set; }

        /// <summary>Max concurrent floating users.</summary>
        public int FLoatingUsers { get; set; }

        /// <summary>The product feature's id</summary>
        public UInt32 Id { get; set; }

        /// <summary>Identifies the time of creation</summary>
        public DateTime CreatedAt { get; set; }

        /// <summary>Identifies the time of last update</summary>
        public DateTime UpdatedAt { get; set; }

        /// <summary>The product feature's name</summary>
        public string Name { get; set; }

        /// <summary>Determines whether the feature is deleted</summary>
        public bool IsDeleted { get; set; }

         /// <summary>Identifies feature type</summary>
        public string FeatureType { get; set; }
    }
}
