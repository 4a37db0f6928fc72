using System;
using System.Runtime.Serialization;

namespace SoldeRo.Dto
{
    /// <summary>
    /// Every member is optional and omitted at its default, so false, zero and null never reach the
    /// wire when serializing.
    /// </summary>
    [DataContract]
    class ProductDto
    {
        [DataMember(Name = "id", IsRequired = false, EmitDefaultValue = false)]
        public ulong Id { get; set; }

        [DataMember(Name = "product_name", IsRequired = false, EmitDefaultValue = false)]
        public string Name { get; set; }

        /// <summary>
        /// Ids of products this one upgrades from; null when absent.
        /// </summary>
        [DataMember(Name = "upgrade_from", IsRequired = false, EmitDefaultValue = false)]
        public ulong[] UpgradeFrom { get; set; }

        [DataMember(Name = "product_features", IsRequired = false, EmitDefaultValue = false)]
        public ProductFeatureDto[] ProductFeatures { get; set; }

        [DataMember(Name = "custom_fields", IsRequired = false, EmitDefaultValue = false)]
        public ProductCustomFieldDto[] CustomFields { get; set; }

        [DataMember(Name = "installation_files", IsRequired = false, EmitDefaultValue = false)]
        public InstallationFileDto[] InstallationFiles { get; set; }

        /// <summary>
        /// Dates arrive as raw strings and are parsed on demand.
        /// </summary>
        [DataMember(Name = "created_at", IsRequired = false, EmitDefaultValue = false)]
        public string CreatedAtStr { get; set; }
        /// <summary>
        /// Throws if CreatedAtStr is null or not a parseable date; parsing uses the current
        /// culture.
        /// </summary>
        public DateTime CreatedAt => DateTime.Parse(CreatedAtStr);

        [DataMember(Name = "updated_at", IsRequired = false, EmitDefaultValue = false)]
        public string UpdatedAtStr { get; set; }
        /// <summary>
        /// Same rule as CreatedAt: null or malformed text throws on read.
        /// </summary>
        public DateTime UpdatedAt => DateTime.Parse(UpdatedAtStr);

        [DataMember(Name = "short_code", IsRequired = false, EmitDefaultValue = false)]
        public string ShortCode { get; set; }

        [DataMember(Name = "active", IsRequired = false, EmitDefaultValue = false)]
        public bool Active { get; set; }

        [DataMember(Name = "valid_duration", IsRequired = false, EmitDefaultValue = false)]
        public string ValidDuration { get; set; }

        [DataMember(Name = "allow_trial", IsRequired = false, EmitDefaultValue = false)]
        public bool AllowTrial { get; set; }

        /// <summary>
        /// Because zero is not emitted, a trial length of zero is sent as no value at all.
        /// </summary>
        [DataMember(Name = "trial_days", IsRequired = false, EmitDefaultValue = false)]
        public int TrialDays { get; set; }

        /// <summary>
        /// Nullable so an unset limit stays distinct from zero; null is omitted.
        /// </summary>
        [DataMember(Name = "max_activations", IsRequired = false, EmitDefaultValue = false)]
        public int? MaxActivations { get; set; }

        [DataMember(Name = "hardware_id_required", IsRequired = false, EmitDefaultValue = false)]
        public bool HardwareIdRequired { get; set; }

        [DataMember(Name = "is_upgrade", IsRequired = false, EmitDefaultValue = false)]
        public bool IsUpgrade { get; set; }

        [DataMember(Name = "subscription_duration", IsRequired = false, EmitDefaultValue = false)]
        public string SubscriptionDuration { get; set; }

        [DataMember(Name = "enable_maintenance_period", IsRequired = false, EmitDefaultValue = false)]
        public bool EnableMaintenancePeriod { get; set; }

        [DataMember(Name = "maintenance_duration", IsRequired = false, EmitDefaultValue = false)]
        public string MaintenanceDuration { get; set; }

        [DataMember(Name = "is_floating", IsRequired = false, EmitDefaultValue = false)]
        public bool IsFloating { get; set; }

        [DataMember(Name = "is_floating_cloud", IsRequired = false, EmitDefaultValue = false)]
        public bool IsFloatingCloud { get; set; }

        [DataMember(Name = "floating_users", IsRequired = false, EmitDefaultValue = false)]
        public int FloatingUsers { get; set; }

        [DataMember(Name = "floating_timeout", IsRequired = false, EmitDefaultValue = false)]
        public int FloatingTimeout { get; set; }

        [DataMember(Name = "default_license_type", IsRequired = false, EmitDefaultValue = false)]
        public string DefaultLicenseType { get; set; }

        [DataMember(Name = "is_user_locked", IsRequired = false, EmitDefaultValue = false)]
        public bool IsUserLocked { get; set; }

        [DataMember(Name = "is_node_locked", IsRequired = false, EmitDefaultValue = false)]
        public bool IsNodeLocked { get; set; }

        /// <summary>
        /// A limit of zero is omitted on output, same as an unset limit.
        /// </summary>
        [DataMember(Name = "max_consumptions", IsRequired = false, EmitDefaultValue = false)]
        public long MaxConsumptions { get; set; }

        [DataMember(Name = "authorization_method", IsRequired = false, EmitDefaultValue = false)]
        public string AuthorizationMethod { get; set; }

        [DataMember(Name = "prevent_vm", IsRequired = false, EmitDefaultValue = false)]
        public bool PreventVm { get; set; }

        [DataMember(Name = "allow_overages", IsRequired = false, EmitDefaultValue = false)]
        public bool AllowOverages { get; set; }

        [DataMember(Name = "max_overages", IsRequired = false, EmitDefaultValue = false)]
        public long MaxOverages { get; set; }

        [DataMember(Name = "reset_consumption", IsRequired = false, EmitDefaultValue = false)]
        public bool ResetConsumption { get; set; }

        /// <summary>
        /// Stored as text so unknown period names from the service still deserialize.
        /// </summary>
        [DataMember(Name = "consumption_period", IsRequired = false, EmitDefaultValue = false)]
        public string ConsumptionPeriodStr { get; set; }
        /// <summary>
        /// Falls back to None when the parser returns null, so callers always get an enum value.
        /// </summary>
        public ConsumptionPeriod ConsumptionPeriod => Static.ParseConsumptionPeriod(ConsumptionPeriodStr) ?? ConsumptionPeriod.None;

        [DataMember(Name = "is_archived", IsRequired = false, EmitDefaultValue = false)]
        public bool IsArchived { get; set; }

        [DataMember(Name = "company", IsRequired = false, EmitDefaultValue = false)]
        public uint Company { get; set; }

        /// <summary>
        /// Wire name is metadata_string; the value is kept as an unparsed string.
        /// </summary>
        [DataMember(Name = "metadata_string", IsRequired = false, EmitDefaultValue = false)]
        public string Metadata { get; set; }
    }
}
