using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace SoldeRo
{
    /// <summary>
    /// License interface.
    /// </summary>
    [Guid("749D2B1E-195F-4C52-85E1-835002C0B84D")]
    public partial interface ILicense
    {
        /// <summary>
        /// Product.
        /// </summary>
        Product Product { get; }

        /// <summary>
        /// Date of license creation.
        /// </summary>
        DateTime CreatedAt { get; }

        /// <summary>
        /// Date of last license update.
        /// </summary>
        DateTime UpdatedAt { get; }

        /// <summary>
        /// License key.
        /// </summary>
        string LicenseKey { get; }

        /// <summary>
        /// The last time the license was activated. UTC time is returned from the server.
        /// </summary>
        DateTime TimeActivated { get; }

        /// <summary>
        /// The last time the license was deactivated. UTC time is returned from the server.
        /// </summary>
        DateTime TimeDisabled { get; }

        /// <summary>
        /// The maximum number of times the license can be bound to devices. 0 means unlimited.
        /// </summary>
        uint MaxActivations { get; }

        /// <summary>
        /// The number of times the license has been activated.
        /// </summary>
        uint TimesActivated { get; }

        /// <summary>
        ///  Validity Period end date. UTC time is returned from the server.
        /// </summary>
        DateTime ValidityPeriod { get;  }
            
        /// <summary>
        /// License type.
        /// </summary>
        LicenseType LicenseType { get; }

        /// <summary>
        /// When this is false, the client cannot check for new updates at the end of the maintenance period.
        /// </summary>
        bool EnableMaintenancePeriod { get; }
            
        /// <summary>
        /// This is the end date of maintenance, which is the last day that clients can download new updates,
        /// </summary>
        DateTime MaintenancePeriod { get; }

        /// <summary>
        /// Flag that indicates if license is a trial license.
        /// </summary>
        bool IsTrial { get; }

        /// <summary>
        /// If license uses consumptions maximal consumption limit. Null if feature's consumption is unlimited.
        /// </summary>
        long? MaxConsumptions { get; }

        /// <summary>
        /// If license uses consumptions consumed consumptions.
        /// </summary>
        long TotalConsumptions { get; }

        /// <summary>
        /// Subscription ID.
        /// </summary>
        string SubscriptionId { get; }

        /// <summary>
        /// Last time a check (by library) was performed against the license key.
        /// </summary>
        DateTime LastCheck { get; }

        /// <summary>
        /// Date of the start of the license validity period.
        /// </summary>
        DateTime StartDate { get; }

        /// <summary>
        /// This flag prevents running in a virtual machine.
        /// </summary>
        bool PreventVm { get; }

        /// <summary>
        /// Flag that indicates that license consumptions can exceed their maximum consumption values. 
        /// </summary>
        bool AllowOverages { get; }

        /// <summary>
        /// The maximum number of units over the prescribed usage limit that can be consumed. 
        /// </summary>
        long MaxOverages { get; }

        /// <summary>
        /// Consumptions of license features will reset after consumption period expires.
        /// </summary>
        bool ResetConsumption { get; }

        /// <summary>
        /// Consumption period with applied reset.
        /// </summary>
        ConsumptionPeriod ConsumptionPeriod { get; }

        /// <summary>
        /// Number of trial days remaining. 0 if license is not trial.
        /// </summary>
        uint TrialDays { get; }

        /// <summary>
        /// Signifies if license is floating.
        /// </summary>
        bool IsFloating { get; }

        /// <summary>
        /// Max users that can use concurrently the license at the same time.
        /// </summary>
        uint FloatingUsers { get; }

        /// <summary>
        /// The duration of inactivity in minutes that the floating client will wait without getting a response from the server before granting a seat to other users.
        /// </summary>
        uint? FloatingTimeout { get; }

        /// <summary>
        /// Note.
        /// </summary>
        string Note { get; }
            
        /// <summary>
        /// Maximum amount of users allowed using this license.
        /// </summary>
        uint MaxLicenseUsers { get; }

        /// <summary>
        /// The number of transfers performed for this license.
        /// </summary>
        uint TransferCount { get; }

        /// <summary>
        /// Database id of an oder associated with this license.
        /// </summary>
        string Order { get; }
            
        /// <summary>
        /// Database id of an oder item associated with this license.
        /// </summary>
        string OrderItem { get; }

        /// <summary>
        /// Store_id of an order associated with this license.
        /// </summary>
        string OrderStoreId { get; }

        /// <summary>
        /// The reason why a license was denied access.
        /// </summary>
        uint? DisabledUser { get; }

        /// <summary>
        /// Code of the last device that activated this license.
        /// </summary>
        string LastActivationDevice { get; }

        /// <summary>
        /// Custom fields assigned to this license.
        /// </summary>
        List<CustomField> CustomFields { get; }

        /// <summary>
        /// Features assigned to this license.
        /// </summary>
        List<LicenseFeature> ProductFeatures { get; }

        /// <summary>
        /// License user assigned to this license..
        /// </summary>
        LicenseUser LicenseUser { get; }

        /// <summary>
        /// All license users assigned to this license.
        /// </summary>
        List<LicenseUser> LicenseUsers { get; }

        /// <summary>
        /// Up-to-date activations.
        /// </summary>
        uint? ActiveUpToDateDevices { get; }
            
        /// <summary>
        /// Total active devices.
        /// </summary>
        uint TotalActiveDevices { get; }
            
        /// <summary>
        /// Returns number of days until license expires.
        /// </summary>
        /// <exception cref="System.Exception">Throws System.Exception when ValidityPeriod of the license is not set.</exception>
        int DaysRemaining();

        /// <summary>
        /// Returns number of days until maintenance expires.
        /// </summary>
        /// <exception cref="System.Exception">Throws System.Exception when maintenance period is not enabled.</exception>
        int MaintenanceDaysRemaining();

        /// <summary>
        /// Checks whether the maintenance period has expired.
        /// </summary>
        /// <exception cref="System.Exception">Throws System.Exception when maintenance period is not set.</exception>
        bool IsMaintenancePeriodExpired();

        /// <summary>
        /// Returns expiry date of maintenance.
        /// </summary>
        DateTime MaintenancePeriodLocal();

        /// <summary>
        /// Returns expiry date of license.
        /// </summary>
        DateTime ValidityPeriodLocal();

        /// <summary>
        /// Metadata associated with license.
        /// </summary>
        string Metadata { get; }
    }
}
