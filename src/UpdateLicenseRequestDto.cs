using System.Runtime.Serialization;

namespace SoldeRo
{
    /// <summary>
    /// Partial update of a license. Only members that differ from their default are sent. For the
    /// non-nullable numbers this means 0 is never sent, so a limit cannot be set to zero through
    /// this object.
    /// Numeric members drop out at zero, so this update cannot set a count such as MaxActivations
    /// or TrialDays to zero.
    /// </summary>
    [DataContract]
    public class UpdateLicenseRequestDto
    {
        [DataMember (Name = "max_activations", IsRequired = false, EmitDefaultValue = false)]
        public int MaxActivations { get; set; }

        [DataMember (Name = "max_consumptions", IsRequired = false, EmitDefaultValue = false)]
        public long MaxConsumptions { get; set; }

        /// <summary>
        /// Nullable so that false can be sent to turn overages off; null leaves the setting out of
        /// the request.
        /// Nullable flags let false be sent as a real change, while null leaves the value out.
        /// </summary>
        [DataMember(Name = "allow_overages", IsRequired = false, EmitDefaultValue = false)]
        public bool? AllowOverages { get; set; }

        [DataMember(Name = "max_overages", IsRequired = false, EmitDefaultValue = false)]
        public long MaxOverages { get; set; }

        /// <summary>
        /// Null or false both leave the current consumption untouched only if the receiver treats
        /// an absent flag that way. False is sent, and null is not.
        /// </summary>
        [DataMember (Name = "reset_consumption", IsRequired = false, EmitDefaultValue = false)]
        public bool? ResetConsumption { get; set; }

        [DataMember (Name = "consumption_period", IsRequired = false, EmitDefaultValue = false)]
        public string ConsumptionPeriod { get; set; }

        [DataMember (Name = "is_trial", IsRequired = false, EmitDefaultValue = false)]
        public bool? IsTrial { get; set; }

        [DataMember (Name = "trial_days", IsRequired = false, EmitDefaultValue = false)]
        public int TrialDays { get; set; }

        [DataMember (Name = "enable_maintenance_period", IsRequired = false, EmitDefaultValue = false)]
        public bool? EnableMaintenancePeriod { get; set; }

        [DataMember (Name = "maintenance_duration", IsRequired = false, EmitDefaultValue = false)]
        public string MaintenanceDuration { get; set; }

        [DataMember (Name = "maintenance_period", IsRequired = false, EmitDefaultValue = false)]
        public string MaintenancePeriod { get; set; }

        [DataMember (Name = "is_floating", IsRequired = false, EmitDefaultValue = false)]
        public bool? IsFloating { get; set; }

        [DataMember (Name = "is_floating_cloud", IsRequired = false, EmitDefaultValue = false)]
        public bool? IsFloatingCloud { get; set; }

        /// <summary>
        /// Left out when 0, like the other int and long limits.
        /// </summary>
        [DataMember (Name = "floating_users", IsRequired = false, EmitDefaultValue = false)]
        public int FloatingUsers { get; set; }

        [DataMember (Name = "valid_duration", IsRequired = false, EmitDefaultValue = false)]
        public string ValidDuration { get; set; }

        [DataMember (Name = "validity_period", IsRequired = false, EmitDefaultValue = false)]
        public string ValidityPeriod { get; set; }

        [DataMember (Name = "prevent_vm", IsRequired = false, EmitDefaultValue = false)]
        public bool? PreventVm { get; set; }

        /// <summary>
        /// A null array is left out. An empty array is not null, so it is written as an empty list.
        /// A null array is omitted; an empty array is not a default value and is still sent.
        /// </summary>
        [DataMember(Name = "product_features", IsRequired = false, EmitDefaultValue = false)]
        public AddLicenseProductFeatureDto[] ProductFeatures { get; set; }

        [DataMember(Name = "metadata", IsRequired = false, EmitDefaultValue = false)]
        public string Metadata { get; set; }

        // Need to have this to emit metadata when it's null
        [DataMember(Name = "include_metadata_string", EmitDefaultValue = false)]
        internal bool IncludeMetadataString { get; set; } = true;
    }
}
