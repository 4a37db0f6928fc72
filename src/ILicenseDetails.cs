using System.Runtime.InteropServices;
namespace SoldeRo
{
    /// <summary>
    /// License details.
    /// </summary>
    [Guid("B425D617-5E98-390F-8AD7-A5052AB1F2B0")]
    public partial interface ILicenseDetails
    {
        /// <summary>
        /// When this is false, the client cannot check for new updates at the end of the maintenance period.
        /// </summary>
        bool EnableMaintenancePeriod { get; set; }
        /// <summary>
        /// A feature is an advanced feature which your product might use, each feature can have its own consumption which you or your client may not exceed.
        /// When a new license is created, it can contain its own set of features that you can assign.
        /// </summary>
        ProductFeature[] ProductFeatures { get; set; }
        /// <summary>
        /// Flag that indicates if license is a trial license.
        /// </summary>
        bool IsTrial { get; set; }
        /// <summary>
        /// License key.
        /// </summary>
        string LicenseKey { get; set; }
        /// <summary>
        /// License users associated with this license.
        /// </summary>
        LicenseUser[] LicenseUsers { get; set; }
        /// <summary>
        /// The duration of maintenance.
        /// </summary>
        string MaintenanceDuration { get; set; }
        /// <summary>
        /// The end date of maintenance.
        /// </summary>
        string MaintenancePeriod { get; set; }
        /// <summary>
        /// The maximum number of times the license can be bound to the devices. 0 means unlimited.
        /// </summary>
        uint MaxActivations { get; set; }
        /// <summary>
        /// If license uses consumption, maximal consumption limit.
        /// </summary>
        long MaxConsumptions { get; set; }
        /// <summary>
        /// The maximum number of units over the prescribed usage limit that can be consumed.
        /// </summary>
        long MaxOverages { get; set; }
        /// <summary>
        /// Maximum number of times that a client can transfer its license.
        /// </summary>
        int MaxTransfers { get; set; }
        /// <summary>
        /// Flag that indicates that license consumptions can exceed their maximum consumption values.
        /// </summary>
        bool AllowOverages { get; set; }
        /// <summary>
        /// Consumptions of license features will reset after consumption period expires. Reset behavior can be applied individually to each consumption feature.
        /// </summary>
        bool ResetConsumption { get; set; }
        /// <summary>
        /// Consumption period.
        /// </summary>
        ConsumptionPeriod ConsumptionPeriod { get; set; }
        /// <summary>
        /// License type.
        /// </summary>
        LicenseType Type { get; set; }
        /// <summary>
        /// Validity duration of active licence.
        /// </summary>
        string ValidityDuration { get; set; }
        /// <summary>
        /// Validity end date of license (last day you are entitled to build any version of the product).
        /// </summary>
        string ValidityEndDate { get; set; }
        /// <summary>
        /// This flag prevents running in a virtual machine.
        /// </summary>
        bool PreventVM { get; set; }
        /// <summary>
        /// Custom fields assigned to this license.
        /// </summary>
        CustomField[] CustomFields { get; set; }
        /// <summary>
        /// Note.
        /// </summary>
        string Note { get; set; }
        /// <summary>
        /// Metadata associated with license.
        /// </summary>
        string Metadata { get; set; }
           
        /// <summary>
        /// Policy code or name.
        /// Read-only here; LicenseDetails sets it only through SetPolicyCode.
        /// </summary>
        string PolicyCode { get; }

        /// <summary>
        /// Sets policy code (name).
        /// </summary>
        /// <param name="policyCode">Policy code or name assigned to a product the license will be activated for.</param>
        void SetPolicyCode(string policyCode);
    }
}
