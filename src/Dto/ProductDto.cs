using System;
using System.Runtime.Serialization;
using SoldeRo.Utils;

namespace SoldeRo.Dto;

/// <summary>
/// Product as exchanged with the service. Every member omits its default value, so zero, false and
/// null fields are left out of the JSON and an unset field cannot be told from one set to its
/// default. The CreatedAt, UpdatedAt and ConsumptionPeriod properties are derived from the string
/// fields on each read, not serialized.
/// Every member is optional and omitted at its default, so false, zero and null never reach the
/// wire when serializing.
/// </summary>
[DataContract]
internal partial class ProductDto
{
    /// <summary>
    /// Product ID.
    /// </summary>
    [DataMember(Name = "id", IsRequired = false, EmitDefaultValue = false)]
    public ulong Id { get; set; }

    /// <summary>
    /// Product name.
    /// </summary>
    [DataMember(Name = "product_name", IsRequired = false, EmitDefaultValue = false)]
    public string Name { get; set; }

    /// <summary>
    /// Upgrade from product IDs.
    /// Ids of products this one upgrades from; null when absent.
    /// </summary>
    [DataMember(Name = "upgrade_from", IsRequired = false, EmitDefaultValue = false)]
    public ulong[] UpgradeFrom { get; set; }

    /// <summary>
    /// Product features.
    /// </summary>
    [DataMember(Name = "product_features", IsRequired = false, EmitDefaultValue = false)]
    public ProductFeatureDto[] ProductFeatures { get; set; }

    /// <summary>
    /// Custom fields.
    /// </summary>
    [DataMember(Name = "custom_fields", IsRequired = false, EmitDefaultValue = false)]
    public ProductCustomFieldDto[] CustomFields { get; set; }

    /// <summary>
    /// Installation files.
    /// </summary>
    [DataMember(Name = "installation_files", IsRequired = false, EmitDefaultValue = false)]
    public InstallationFileDto[] InstallationFiles { get; set; }

    /// <summary>
    /// Created date in string format.
    /// Dates arrive as raw strings and are parsed on demand.
    /// </summary>
    [DataMember(Name = "created_at", IsRequired = false, EmitDefaultValue = false)]
    public string CreatedAtStr { get; set; }

    /// <summary>
    /// Created date.
    /// Throws if CreatedAtStr is malformed text, while null or empty gives DateTime.MaxValue;
    /// parsing uses the current culture.
    /// </summary>
    public DateTime CreatedAt => DateTimeHelper.ParseDate(CreatedAtStr);

    /// <summary>
    /// Updated date in string format.
    /// </summary>
    [DataMember(Name = "updated_at", IsRequired = false, EmitDefaultValue = false)]
    public string UpdatedAtStr { get; set; }

    /// <summary>
    /// Updated date.
    /// Same rule as CreatedAt: malformed text throws on read.
    /// </summary>
    public DateTime UpdatedAt => DateTimeHelper.ParseDate(UpdatedAtStr);

    /// <summary>
    /// Short code.
    /// </summary>
    [DataMember(Name = "short_code", IsRequired = false, EmitDefaultValue = false)]
    public string ShortCode { get; set; }

    /// <summary>
    /// Product activity status.
    /// </summary>
    [DataMember(Name = "active", IsRequired = false, EmitDefaultValue = false)]
    public bool Active { get; set; }

    /// <summary>
    /// Product valid duration.
    /// </summary>
    [DataMember(Name = "valid_duration", IsRequired = false, EmitDefaultValue = false)]
    public string ValidDuration { get; set; }

    /// <summary>
    /// Allow trial.
    /// </summary>
    [DataMember(Name = "allow_trial", IsRequired = false, EmitDefaultValue = false)]
    public bool AllowTrial { get; set; }

    /// <summary>
    /// Trial days.
    /// Because zero is not emitted, a trial length of zero is sent as no value at all.
    /// </summary>
    [DataMember(Name = "trial_days", IsRequired = false, EmitDefaultValue = false)]
    public int TrialDays { get; set; }

    /// <summary>
    /// Max activations.
    /// Nullable so an unset limit stays distinct from zero; null is omitted.
    /// </summary>
    [DataMember(Name = "max_activations", IsRequired = false, EmitDefaultValue = false)]
    public int? MaxActivations { get; set; }

    /// <summary>
    /// Hardware id required?
    /// </summary>
    [DataMember(Name = "hardware_id_required", IsRequired = false, EmitDefaultValue = false)]
    public bool HardwareIdRequired { get; set; }

    /// <summary>
    /// Is Upgrade license.
    /// </summary>
    [DataMember(Name = "is_upgrade", IsRequired = false, EmitDefaultValue = false)]
    public bool IsUpgrade { get; set; }

    /// <summary>
    /// Subscription duration.
    /// </summary>
    [DataMember(Name = "subscription_duration", IsRequired = false, EmitDefaultValue = false)]
    public string SubscriptionDuration { get; set; }

    /// <summary>
    /// Enable maintenance period.
    /// </summary>
    [DataMember(Name = "enable_maintenance_period", IsRequired = false, EmitDefaultValue = false)]
    public bool EnableMaintenancePeriod { get; set; }

    /// <summary>
    /// Maintenance duration.
    /// </summary>
    [DataMember(Name = "maintenance_duration", IsRequired = false, EmitDefaultValue = false)]
    public string MaintenanceDuration { get; set; }

    /// <summary>
    /// Is floating.
    /// </summary>
    [DataMember(Name = "is_floating", IsRequired = false, EmitDefaultValue = false)]
    public bool IsFloating { get; set; }

    /// <summary>
    /// Is floating cloud?
    /// </summary>
    [DataMember(Name = "is_floating_cloud", IsRequired = false, EmitDefaultValue = false)]
    public bool IsFloatingCloud { get; set; }

    /// <summary>
    /// Floating users.
    /// </summary>
    [DataMember(Name = "floating_users", IsRequired = false, EmitDefaultValue = false)]
    public int FloatingUsers { get; set; }

    /// <summary>
    /// Floating timeout.
    /// </summary>
    [DataMember(Name = "floating_timeout", IsRequired = false, EmitDefaultValue = false)]
    public int FloatingTimeout { get; set; }

    /// <summary>
    /// Default license type.
    /// </summary>
    [DataMember(Name = "default_license_type", IsRequired = false, EmitDefaultValue = false)]
    public string DefaultLicenseType { get; set; }

    /// <summary>
    /// Is user locked?
    /// </summary>
    [DataMember(Name = "is_user_locked", IsRequired = false, EmitDefaultValue = false)]
    public bool IsUserLocked { get; set; }

    /// <summary>
    /// Is node locked?
    /// </summary>
    [DataMember(Name = "is_node_locked", IsRequired = false, EmitDefaultValue = false)]
    public bool IsNodeLocked { get; set; }

    /// <summary>
    /// Max consumptions.
    /// A limit of zero is omitted on output, same as an unset limit.
    /// </summary>
    [DataMember(Name = "max_consumptions", IsRequired = false, EmitDefaultValue = false)]
    public long MaxConsumptions { get; set; }

    /// <summary>
    /// Authorization method.
    /// </summary>
    [DataMember(Name = "authorization_method", IsRequired = false, EmitDefaultValue = false)]
    public string AuthorizationMethod { get; set; }

    /// <summary>
    /// Prevent VM.
    /// </summary>
    [DataMember(Name = "prevent_vm", IsRequired = false, EmitDefaultValue = false)]
    public bool PreventVm { get; set; }

    /// <summary>
    /// Allow overages.
    /// </summary>
    [DataMember(Name = "allow_overages", IsRequired = false, EmitDefaultValue = false)]
    public bool AllowOverages { get; set; }

    /// <summary>
    /// Max overages.
    /// </summary>
    [DataMember(Name = "max_overages", IsRequired = false, EmitDefaultValue = false)]
    public long MaxOverages { get; set; }

    /// <summary>
    /// Reset consumption?
    /// </summary>
    [DataMember(Name = "reset_consumption", IsRequired = false, EmitDefaultValue = false)]
    public bool ResetConsumption { get; set; }

    /// <summary>
    /// Consumption period in string format.
    /// Stored as text so unknown period names from the service still deserialize.
    /// </summary>
    [DataMember(Name = "consumption_period", IsRequired = false, EmitDefaultValue = false)]
    public string ConsumptionPeriodStr { get; set; }

    /// <summary>
    /// Consumption period.
    /// Falls back to None when the text is null, empty or unknown, so callers always get an enum
    /// value.
    /// </summary>
    public ConsumptionPeriod ConsumptionPeriod => ConsumptionPeriodExtensions.FromString(ConsumptionPeriodStr);

    /// <summary>
    /// Is archived?
    /// </summary>
    [DataMember(Name = "is_archived", IsRequired = false, EmitDefaultValue = false)]
    public bool IsArchived { get; set; }
    
    /// <summary>
    /// Company.
    /// </summary>
    [DataMember(Name = "company", IsRequired = false, EmitDefaultValue = false)]
    public uint Company { get; set; }

    /// <summary>
    /// Metadata.
    /// Wire name is metadata_string; the value is kept as an unparsed string.
    /// </summary>
    [DataMember(Name = "metadata_string", IsRequired = false, EmitDefaultValue = false)]
    public string Metadata { get; set; }
}
