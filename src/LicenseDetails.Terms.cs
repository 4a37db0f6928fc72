using System;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace SoldeRo
{
    /// <summary>
    /// Request body for creating a license. Members not marked DataMember, such as Type,
    /// ProductFeatures, users and custom fields, are left out of the data contract.
    /// </summary>
    [DataContract]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("3349F927-FAAE-331C-BD4C-9D0F9F3D7AE8")]
    public partial class LicenseDetails: ILicenseDetails
    {
        /// <summary>
        /// Alphanumeric license key code. Optional.
        /// </summary>
        [DataMember(Name = "key", EmitDefaultValue = false)]
        public string LicenseKey { get; set; }

        /// <summary>
        /// License validity duration (e.g. 1m, 4w, 20d).
        /// </summary>
        [DataMember(Name = "valid_duration", EmitDefaultValue = false)]
        public string ValidityDuration { get; set; }

        /// <summary>
        ///  License validity period (e.g. 1m, 4w, 20d).
        /// </summary>
        [DataMember(Name = "validity_period", EmitDefaultValue = false)]
        public string ValidityEndDate { get; set; }

        /// <summary>
        /// License Maintenance period (e.g. 1m, 4w, 20d).
        /// </summary>
        [DataMember(Name = "maintenance_duration", EmitDefaultValue = false)]
        public string MaintenanceDuration { get; set; }

        /// <summary>
        /// End-of-maintenance value; the service's own format is not defined here.
        /// </summary>
        [DataMember(Name = "maintenance_period", EmitDefaultValue = false)]
        public string MaintenancePeriod { get; set; }

        /// <summary>
        /// Maximum allowed activations.
        /// Default value: 1
        /// </summary>
        [DataMember(Name = "max_activations", EmitDefaultValue = false)]
        public uint MaxActivations { get; set; }

        /// <summary>
        /// Purchased overages allowed
        /// </summary>
        [DataMember(Name = "max_overages", EmitDefaultValue = false)]
        public long MaxOverages { get; set; }

        /// <summary>
        /// Used to check if PAYG license allow overages
        /// </summary>
        [DataMember(Name = "allow_overages", EmitDefaultValue = false)]
        public bool AllowOverages { get; set; }

        /// <summary>
        /// Used to check if license consumptions reset
        /// </summary>
        [DataMember(Name = "reset_consumption", EmitDefaultValue = false)]
        public bool ResetConsumption { get; set; }

        [DataMember(Name = "prevent_vm", EmitDefaultValue = false)]
        public bool PreventVM { get; set; }

        /// <summary>
        /// Cannot transfer license more than specified
        /// A value of 0 is left out of the request like the other defaults, so zero transfers
        /// cannot be sent explicitly.
        /// </summary>
        [DataMember(Name = "max_transfers", EmitDefaultValue = false)]
        public int MaxTransfers { get; set; }

        [DataMember(Name = "note", IsRequired = false, EmitDefaultValue = false)]
        public string Note { get; set; }

        [DataMember(Name = "metadata", IsRequired = false, EmitDefaultValue = false)]
        public string Metadata { get; set; }
        
        /// <summary>
        /// Only settable through SetPolicyCode.
        /// </summary>
        [DataMember(Name = "policy_code", IsRequired = false, EmitDefaultValue = false)]
        public string PolicyCode { get; private set; }
    }
}
