using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace SoldeRo
{
    /// <summary>
    /// Serialized with DataContract, so only members marked DataMember go into the data contract;
    /// the rest are filled some other way.
    /// </summary>
    [DataContract]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("51D06019-03D3-4705-9958-38C91EC8AFA2")]
    public partial class License: ILicense
    {
        // Properties
        public ulong Id { get; }

        /// <summary>
        /// Customer who owns the license.
        /// </summary>
        public Customer Owner { get; }

        /// <summary>
        /// Features (modules) allowed by the license.
        /// </summary>
        public List<LicenseFeature> ProductFeatures { get; } = new List<LicenseFeature>();

        /// <summary>
        /// Device user account used for license activation.
        /// </summary>
        [DataMember(Name = "username")]
        public LicenseUser LicenseUser { get; set; }

        /// <summary>
        /// License users.
        /// </summary>
        public List<LicenseUser> LicenseUsers { get; } = new List<LicenseUser>();

        /// <summary>
        ///The ID of the transaction in the order system.
        /// </summary>
        public string OrderStoreId { get; }

        /// <summary>
        /// Number of actively used license.
        /// </summary>
        public uint? ActiveUpToDateDevices { get; }
        
        /// <summary>
        /// Total number of devices using the license.
        /// </summary>
        public uint TotalActiveDevices { get; }

        /// <summary>
        /// Target product.
        /// </summary>
        [DataMember(Name = "product_details")]
        public Product Product { get; set; }

        /// <summary>
        /// Time when license was created.
        /// </summary>
        public DateTime CreatedAt { get; }

        /// <summary>
        /// License update time.
        /// </summary>
        public DateTime UpdatedAt { get; }

        /// <summary>
        /// License feature state.
        /// </summary>
        public LicenseStatus Status { get; }

        /// <summary>
        /// Alphanumeric license key code.
        /// </summary>
        [DataMember(Name = "license_key")]
        public string LicenseKey { get; set; }

        /// <summary>
        /// Time when license was activated.
        /// </summary>
        public DateTime TimeActivated { get; }

        /// <summary>
        /// Time when license state was set to disabled.
        /// </summary>
        public DateTime TimeDisabled { get; }

        /// <summary>
        /// Number of allowed activations for license.
        /// </summary>
        [DataMember(Name = "max_activations")]
        public uint MaxActivations { get; set; }

        /// <summary>
        /// Number of activation uses.
        /// </summary>
        [DataMember(Name = "times_activated")]
        public uint TimesActivated { get; set; }

        /// <summary>
        /// Date when License valid until. Time is set to end of the day.
        /// </summary>
        public DateTime ValidityPeriod { get; }

        /// <summary>
        /// License type - how customers can use license to activate and consume their licenses
        /// </summary>
        public LicenseType LicenseType { get; }

        // Properties related to Maintenance Period

        public bool EnableMaintenancePeriod { get; }

        /// <summary>
        /// Date until maintenance period is valid. Time is set to end of the day.
        /// </summary>
        public DateTime MaintenancePeriod { get; }

        /// <summary>
        /// Set to <code>true</code> when license is a trial.
        /// </summary>
        [DataMember(Name = "is_trial")]
        public bool IsTrial { get; set; }

        // Properties related to Consumption Type

        /// <summary>
        /// Can be <code>null</code> for all other License types except Consumption license.
        /// </summary>
        [DataMember(Name = "max_consumptions")]
        public long? MaxConsumptions { get; set; }

        /// <summary>
        /// Running total of consumptions, compared against MaxConsumptions and MaxOverages.
        /// </summary>
        [DataMember(Name = "total_consumptions")]
        public long TotalConsumptions { get; set; }

        /// <summary>
        /// Used to check if PAYG license allow overages
        /// </summary>
        [DataMember(Name = "allow_overages")]
        public bool AllowOverages { get; set; }

        /// <summary>
        /// Used to define amount of overages allowed for PAYG licenses.
        /// </summary>
        [DataMember(Name = "max_overages")]
        public long MaxOverages { get; set; }

        public string SubscriptionId { get; }

        /// <summary>
        /// Datetime of last update
        /// </summary>
        public DateTime LastCheck { get; }

        /// <summary>
        /// The start date of the license
        /// </summary>
        public DateTime StartDate { get; }

        /// <summary>
        /// If set to <code>true</code>, license can be used only on devices that are not virtual machines.
        /// </summary>
        public bool PreventVm { get; }

        /// <summary>
        /// If set to <code>true</code>, license consumption will resets during a new consumption period
        /// </summary>
        public bool ResetConsumption { get; }

        /// <summary>
        /// Period for how long a single Metered license consumption lasts.
        /// </summary>
        public ConsumptionPeriod ConsumptionPeriod { get; }

        // Floating support

        /// <summary>
        /// Number of days for trial
        /// </summary>
        public uint TrialDays { get; }

        /// <summary>
        /// Flag that license <code>true</code> floating
        /// </summary>
        [DataMember(Name = "is_floating")]
        public bool IsFloating { get; set; }

        /// <summary>
        /// Flag that floating running on cloud server <code>true</code> cloud floating
        /// </summary>
        public bool IsFloatingCloud { get; }

        /// <summary>
        /// Users count for floating licenses
        /// </summary>
        public uint FloatingUsers { get; }

        /// <summary>
        /// Mandatory client-server communication interval (for floating licenses only).
        /// Cannot be less than the minimum value defined in the account settings and no more than 60 minutes.
        /// </summary>
        [DataMember(Name = "floating_timeout")]
        public uint? FloatingTimeout { get; set; }

        /// <summary>
        /// Number of in-use floating licenses
        /// </summary>
        public uint FloatingInUseDevices { get; }

        /// <summary>
        /// Additional information about this license
        /// </summary>
        public string Note { get; }

        /// <summary>
        /// LicenseUser Count
        /// </summary>
        public uint MaxLicenseUsers { get; }

        /// <summary>
        /// Number of times this license has been transferred.
        /// </summary>
        public uint TransferCount { get; }

        /// <summary>
        /// ID of order associated with the license
        /// </summary>
        public string Order { get; }

        /// <summary>
        /// Id of order item associated with this license (orderstore_id)
        /// </summary>
        public string OrderItem { get; }

        /// <summary>
        /// license user id that is disabled to activate license in the seat-based license
        /// </summary>
        public uint? DisabledUser { get; }

        /// <summary>
        /// last activation device name
        /// </summary>
        public string LastActivationDevice { get; }

        /// <summary>
        /// License custom field IDs
        /// </summary>
        public List<CustomField> CustomFields { get; set; } = new List<CustomField>();

        /// <summary>
        /// Free-form metadata string attached to the license.
        /// </summary>
        public string Metadata { get; }

        // Common utilities

        /// <summary>
        /// Also reports expired when maintenance is switched off; MaintenancePeriodLocal is only
        /// reached once EnableMaintenancePeriod is true, so this never throws.
        /// </summary>
        public bool IsMaintenancePeriodExpired()
        {
            return !(EnableMaintenancePeriod && MaintenancePeriodLocal() >= DateTime.Now);
        }
    }
}
