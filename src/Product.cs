using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace SoldeRo
{
    /// <summary>
    /// A product as the service returns it. All properties are get-only, so callers read instances
    /// and never fill them in. The DataMember names mark the wire names that differ from the
    /// property names. The other properties carry no DataMember attribute because the class has no
    /// DataContract attribute.
    /// </summary>
    [ComVisible(true)]
    [Guid("A9D031C5-E976-3D0D-A4A0-649EF16AE80C")]
    [ClassInterface(ClassInterfaceType.None)]
    [Serializable]
    public partial class Product : IProduct
    {
        /// <summary>
        /// ID of the product.
        /// </summary>
        public ulong Id { get; }
        /// <summary>
        /// Name of the product.
        /// </summary>
        [DataMember(Name="product_name")]
        public string ProductName { get; }
        /// <summary>
        /// Shortcode of the product.
        /// </summary>
        [DataMember(Name = "short_code")]
        public string ShortCode { get; }
        /// <summary>
        /// Set True if product is active.
        /// </summary>
        public bool Active { get; }

        /// <summary>
        /// Trial period of the product. 
        /// Not available if attribute allow_trial is set to false.
        /// </summary>
        public string ValidDuration { get; }

        /// <summary>
        /// Handle information on whether a trial license can 
        /// be acquired for the current product.
        /// </summary>
        [DataMember(Name = "allow_trial")]
        public bool AllowTrial { get; }
        /// <summary>
        /// Handle information on whether a trial license can be 
        /// acquired - adding the information about the trial period.
        /// </summary>
        [DataMember(Name = "trial_days")]
        public int TrialDays { get; }
        /// <summary>
        /// How many times one license can be activated.
        /// </summary>
        public int MaxActivations { get; }
        /// <summary>
        /// Set True if Hardware ID is required to check and activate the license.
        /// </summary>
        public bool HardwareIdRequired { get; }
        /// <summary>
        /// Set True if the Product is upgrade.
        /// </summary>
        public bool IsUpgrade { get; }
        /// <summary>
        /// The upgrade product IDs. For example: [1,2,3]. 
        /// </summary>
        public ulong[] UpgradeFrom { get; }
        /// <summary>
        /// Product featues. See ProductFeature class for more info.
        /// </summary>
        public ProductFeature[] ProductFeatures {get;}
        /// <summary>
        /// Custom fields defined on the product, one ProductCustomField per field. Each field's
        /// Product id refers back to this product.
        /// </summary>
        public ProductCustomField[] CustomFields { get; }
        /// <summary>
        /// Installation files attached to the product.
        /// </summary>
        public InstallationFile[] InstallationFiles { get; }
        /// <summary>
        /// Time when the product was created.
        /// </summary>
        public DateTime CreatedAt { get; }
        /// <summary>
        /// Time of the last product update.
        /// </summary>
        public DateTime UpdatedAt { get; }

        /// <summary>
        /// Subscription length of the product, kept as a string in the same way as ValidDuration.
        /// </summary>
        public string SubscriptionDuration { get; }

        /// <summary>
        /// Whether licenses of this product have a maintenance period, whose length is
        /// MaintenanceDuration.
        /// </summary>
        public bool EnableMaintenancePeriod { get; }

        /// <summary>
        /// Length of the maintenance period, kept as a string. It only matters when
        /// EnableMaintenancePeriod is true.
        /// </summary>
        public string MaintenanceDuration { get; }

        //Floating properties

        /// <summary>
        /// Defines whether the product is a floating product.
        /// </summary>
        public bool IsFloating { get; }
        /// <summary>
        /// Defines whether this is a floating cloud product.
        /// </summary>
        public bool IsFloatingCloud { get; }
        /// <summary>
        /// Sets the maximum allowed number of users for floating product.
        /// </summary>
        public int FloatingUsers { get; }
        /// <summary>
        /// The time (in seconds) after which an idle floating user slot 
        /// is returned to the pool for floating unlocking.
        /// </summary>
        public int FloatingTimeout { get; }

        /// <summary>
        /// The default product license type.
        /// </summary>
        public LicenseType DefaultLicenseType { get; }

        /// <summary>
        /// Defines whether the product uses userlocking.
        /// </summary>
        public bool IsUserLocked { get; }
        /// <summary>
        /// Defines whether the product uses nodelocking.
        /// </summary>
        public bool IsNodeLocked { get; }

        /// <summary>
        /// Max allowed number of product consumption
        /// part of the Consumption based licensing. Only for Consumption licenses.
        /// </summary>
        public long MaxConsumptions { get; }
        /// <summary>
        /// The lock of each license can be made based on the selected method. Possible methods are:
        /// "deviceBased" - locking to a specific machine using hardware fingerprint. This is the default method.
        /// "concurrentUserLocked" - all buyers have the same license key but only a limited number of users
        /// (set by Concurrent user quantity) can use the software at the same time. If a user quits the application
        /// in a normal fashion, the pooling license is released for another user
        /// </summary>
        [DataMember(Name = "authorization_method")]
        public string AuthorizationMethod { get; }
        /// <summary>
        /// Prevent acquiring of the current product license on a virtual machine.
        /// </summary>
        public bool PreventVm { get; }

        /// <summary>
        /// Determines whether usages beyond the maximum are allowed.
        /// </summary>
        public bool AllowOverages { get; }
        /// <summary>
        /// The maximum value of exceeding the licensed value.
        /// This field is mandatory if allow_overages is true.
        /// </summary>
        public long MaxOverages { get; }
        /// <summary>
        /// Determines whether consumption can be reset
        /// </summary>
        public bool ResetConsumption { get; }
        /// <summary>
        /// Period of time after which the consumption will be reset. 
        /// Possible values are:
        /// - DAY - resets every 24 hours
        /// - WEEK - resets every 7 days
        /// - MONTH - resets on the start of the calendar month
        /// </summary>
        public ConsumptionPeriod ConsumptionPeriod { get; }
        /// <summary>
        /// Determines whether a product is in use or is considered as Legacy.
        /// </summary>
        public bool IsArchived { get; }
        /// <summary>
        /// Unique id assigned by SoldeRo.
        /// </summary>
        public uint Company { get; }

        /// <summary>
        /// Free-form metadata of the product as a string, in the same way as Order.Metadata.
        /// </summary>
        public string Metadata { get; }
    }
}
