/*
 * Maps JSON-style records to C# objects through DataContract serialization. Each class is marked
 * [DataContract], so only properties carrying [DataMember] are read or written, under the
 * snake_case names given there. Dates arrive as raw strings in the *Str members. A matching
 * unmarked DateTime property parses each one through DateTimeHelper.ParseDate on every read, so
 * the parsed value is never cached and never serialized back. LicenseDto nests CustomerDto,
 * ProductDto, LicenseUserDto and LicenseFeatureDto, which nests ProductFeatureDto, so one
 * deserialization call fills the whole graph. Most members are optional and omit default values,
 * while each request class marks one field as required.
 */
using System;
using System.Runtime.Serialization;
using SoldeRo.Utils;

namespace SoldeRo.Dto
{
    /// <summary>
    /// Every member is optional with EmitDefaultValue = false. On reading, an absent key leaves the
    /// property at 0, false or null. On writing, those same defaults are left out, so an Id of 0 or
    /// an Enabled of false never appears in the output.
    /// </summary>
    [DataContract]
    internal class InstallationFileDto
    {
        [DataMember(Name = "id", IsRequired = false, EmitDefaultValue = false)]
        public ulong Id { get; set; }

        [DataMember(Name = "product", IsRequired = false, EmitDefaultValue = false)]
        public ulong Product { get; set; }

        [DataMember(Name = "created_at", IsRequired = false, EmitDefaultValue = false)]
        public string CreatedAtStr { get; set; }
        /// <summary>
        /// This has no DataMember, so the serializer ignores it. Each read reparses CreatedAtStr,
        /// and the result for a null or malformed string is whatever DateTimeHelper.ParseDate
        /// returns.
        /// </summary>
        public DateTime CreatedAt => DateTimeHelper.ParseDate(CreatedAtStr);

        [DataMember(Name = "updated_at", IsRequired = false, EmitDefaultValue = false)]
        public string UpdatedAtStr { get; set; }
        /// <summary>
        /// This is recomputed from UpdatedAtStr on every access, so repeated reads in a loop parse
        /// the string again each time.
        /// </summary>
        public DateTime UpdatedAt => DateTimeHelper.ParseDate(UpdatedAtStr);

        [DataMember(Name = "version", IsRequired = false, EmitDefaultValue = false)]
        public string Version { get; set; }

        [DataMember(Name = "requires_version", IsRequired = false, EmitDefaultValue = false)]
        public string RequiresVersion { get; set; }

        [DataMember(Name = "full_link", IsRequired = false, EmitDefaultValue = false)]
        public string FullLink { get; set; }

        [DataMember(Name = "filename", IsRequired = false, EmitDefaultValue = false)]
        public string Filename { get; set; }

        [DataMember(Name = "release_date", IsRequired = false, EmitDefaultValue = false)]
        public string ReleaseDate { get; set; }

        [DataMember(Name = "enabled", IsRequired = false, EmitDefaultValue = false)]
        public bool Enabled { get; set; }

        [DataMember(Name = "hash_md5", IsRequired = false, EmitDefaultValue = false)]
        public string HashMd5 { get; set; }

        [DataMember(Name = "environment", IsRequired = false, EmitDefaultValue = false)]
        public string Environment { get; set; }

        [DataMember(Name = "eula_link", IsRequired = false, EmitDefaultValue = false)]
        public string EulaLink { get; set; }

        [DataMember(Name = "release_notes_link", IsRequired = false, EmitDefaultValue = false)]
        public string ReleaseNotesLink { get; set; }

        [DataMember(Name = "channel", IsRequired = false, EmitDefaultValue = false)]
        public string Channel { get; set; }

        /// <summary>
        /// Size is carried as a string rather than a number, so any arithmetic on it needs a parse
        /// by the caller.
        /// </summary>
        [DataMember(Name = "size", IsRequired = false, EmitDefaultValue = false)]
        public string Size { get; set; }
    }

    /// <summary>
    /// These members set neither IsRequired nor EmitDefaultValue, so the defaults apply. Absent
    /// keys are accepted on read, and every member is written, with null for an unset LabelId or
    /// Company and 0 for an unset Id.
    /// </summary>
    [DataContract]
    internal class LabelDto
    {
        [DataMember(Name = "id")]
        public uint Id { get; set; }
        /// <summary>
        /// This is nullable, so a missing or null label_id stays distinguishable from a real 0.
        /// </summary>
        [DataMember(Name = "label_id")]
        public uint? LabelId { get; set; }
        [DataMember(Name = "label")]
        public string Label { get; set; }
        [DataMember(Name = "color")]
        public string Color { get; set; }
        [DataMember(Name = "company")]
        public uint? Company { get; set; }
    }

    [DataContract]
    internal class CustomerLabelDto
    {
        [DataMember(Name = "customer")]
        public uint Customer { get; set; }
        [DataMember(Name = "customer_label")]
        public uint CustomerLabel { get; set; }
    }

    [DataContract]
    internal class LicenseCustomFieldResponseDto
    {
        [DataMember(Name = "id")]
        public uint Id { get; set; }
        /// <summary>
        /// IsRequired = true makes deserialization throw a SerializationException when the value
        /// key is absent from the input.
        /// </summary>
        [DataMember(Name = "value", IsRequired = true)]
        public string Value { get; set; }
        [DataMember(Name = "product_custom_field")]
        public string ProductCustomField { get; set; }
        /// <summary>
        /// This has no DataMember, so deserialization never fills it and serialization never writes
        /// it. It stays null until code assigns it, and ProductCustomField holds only the string
        /// that came over the wire.
        /// </summary>
        public ProductCustomFieldDto CustomField { get; set; }
        [DataMember(Name = "license")]
        public string License { get; set; }
    }

    /// <summary>
    /// This follows the same optional, default-omitting pattern on all members. When a LicenseDto
    /// is serialized, every false flag and zero counter is dropped, so a round trip cannot tell
    /// false or 0 from a key that was never sent.
    /// </summary>
    [DataContract]
    internal class LicenseDto
    {
        [DataMember(Name = "id", IsRequired = false, EmitDefaultValue = false)]
        public ulong Id { get; set; }

        [DataMember(Name = "status", IsRequired = false, EmitDefaultValue = false)]
        public string Status { get; set; }

        [DataMember(Name = "floating_in_use_devices", IsRequired = false, EmitDefaultValue = false)]
        public uint FloatingInUseDevices { get; set; }

        /// <summary>
        /// This is a nested contract, and a missing customer key leaves it null, so reading its
        /// members needs a null check.
        /// </summary>
        [DataMember(Name = "customer", IsRequired = false, EmitDefaultValue = false)]
        public CustomerDto Customer { get; set; }

        /// <summary>
        /// A missing key leaves this array null rather than empty.
        /// </summary>
        [DataMember(Name = "product_features", IsRequired = false, EmitDefaultValue = false)]
        public LicenseFeatureDto[] ProductFeatures { get; set; }

        [DataMember(Name = "license_user", IsRequired = false, EmitDefaultValue = false)]
        public LicenseUserDto LicenseUser { get; set; }

        /// <summary>
        /// license_user and license_users are separate keys, each filled on its own, and either one
        /// may be null while the other is set.
        /// </summary>
        [DataMember(Name = "license_users", IsRequired = false, EmitDefaultValue = false)]
        public LicenseUserDto[] LicenseUsers { get; set; }

        [DataMember(Name = "order_store_id", IsRequired = false, EmitDefaultValue = false)]
        public string OrderStoreId { get; set; }

        /// <summary>
        /// Null is the default for uint?, so only null is omitted on write. For example,
        /// ActiveUpToDateDevices = 0 still emits "active_up_to_date_devices": 0, whereas
        /// TotalActiveDevices = 0 below is dropped.
        /// </summary>
        [DataMember(Name = "active_up_to_date_devices", IsRequired = false, EmitDefaultValue = false)]
        public uint? ActiveUpToDateDevices { get; set; }

        [DataMember(Name = "total_active_devices", IsRequired = false, EmitDefaultValue = false)]
        public uint TotalActiveDevices { get; set; }

        [DataMember(Name = "product", IsRequired = false, EmitDefaultValue = false)]
        public ProductDto Product { get; set; }

        [DataMember(Name = "created_at", IsRequired = false, EmitDefaultValue = false)]
        public string CreatedAtStr { get; set; }
        public DateTime CreatedAt => DateTimeHelper.ParseDate(CreatedAtStr);

        [DataMember(Name = "updated_at", IsRequired = false, EmitDefaultValue = false)]
        public string UpdatedAtStr { get; set; }
        public DateTime UpdatedAt => DateTimeHelper.ParseDate(UpdatedAtStr);

        [DataMember(Name = "start_date", IsRequired = false, EmitDefaultValue = false)]
        public string StartDateStr { get; set; }
        /// <summary>
        /// StartDate is parsed on each read like the other date properties, so a missing start_date
        /// yields ParseDate's result for null.
        /// </summary>
        public DateTime StartDate => DateTimeHelper.ParseDate(StartDateStr);

        [DataMember(Name = "license_key", IsRequired = false, EmitDefaultValue = false)]
        public string LicenseKey { get; set; }

        [DataMember(Name = "active", IsRequired = false, EmitDefaultValue = false)]
        public bool IsActive { get; set; }

        [DataMember(Name = "enabled", IsRequired = false, EmitDefaultValue = false)]
        public bool IsEnabled { get; set; }

        [DataMember(Name = "time_activated", IsRequired = false, EmitDefaultValue = false)]
        public string TimeActivatedStr { get; set; }
        /// <summary>
        /// Recomputed from TimeActivatedStr on each read. Whatever DateTimeHelper.ParseDate returns for a
        /// missing string is what callers see for a license never activated.
        /// </summary>
        public DateTime TimeActivated => DateTimeHelper.ParseDate(TimeActivatedStr);

        [DataMember(Name = "time_disabled", IsRequired = false, EmitDefaultValue = false)]
        public string TimeDisabledStr { get; set; }
        /// <summary>
        /// Recomputed from TimeDisabledStr on each read. Whatever DateTimeHelper.ParseDate returns for a
        /// missing string is what callers see for a license never disabled.
        /// </summary>
        public DateTime TimeDisabled => DateTimeHelper.ParseDate(TimeDisabledStr);

        [DataMember(Name = "max_activations", IsRequired = false, EmitDefaultValue = false)]
        public uint MaxActivations { get; set; }

        [DataMember(Name = "times_activated", IsRequired = false, EmitDefaultValue = false)]
        public uint TimesActivated { get; set; }

        /// <summary>
        /// This stays a plain string with no parsed companion, unlike the *Str date fields around
        /// it.
        /// </summary>
        [DataMember(Name = "valid_duration", IsRequired = false, EmitDefaultValue = false)]
        public string ValidDuration { get; set; }

        [DataMember(Name = "validity_period", IsRequired = false, EmitDefaultValue = false)]
        public string ValidityPeriodStr { get; set; }
        /// <summary>
        /// Parsed with DateTimeHelper.ParseDate, as with MaintenancePeriod and
        /// ExpiryDate. Changing the helper changes which text formats these fields accept.
        /// </summary>
        public DateTime ValidityPeriod => DateTimeHelper.ParseDate(ValidityPeriodStr);

        [DataMember(Name = "license_type", IsRequired = false, EmitDefaultValue = false)]
        public string LicenseType { get; set; }

        [DataMember(Name = "enable_maintenance_period", IsRequired = false, EmitDefaultValue = false)]
        public bool EnableMaintenancePeriod { get; set; }

        [DataMember(Name = "maintenance_duration", IsRequired = false, EmitDefaultValue = false)]
        public string MaintenanceDuration { get; set; }

        [DataMember(Name = "maintenance_period", IsRequired = false, EmitDefaultValue = false)]
        public string MaintenancePeriodStr { get; set; }
        public DateTime MaintenancePeriod => DateTimeHelper.ParseDate(MaintenancePeriodStr);

        [DataMember(Name = "is_trial", IsRequired = false, EmitDefaultValue = false)]
        public bool IsTrial { get; set; }

        /// <summary>
        /// Because this is long?, null is omitted while 0 is written. TotalConsumptions below is a
        /// plain long, so a value of 0 there is dropped instead.
        /// </summary>
        [DataMember(Name = "max_consumptions", IsRequired = false, EmitDefaultValue = false)]
        public long? MaxConsumptions { get; set; }

        [DataMember(Name = "total_consumptions", IsRequired = false, EmitDefaultValue = false)]
        public long TotalConsumptions { get; set; }

        [DataMember(Name = "subscription_id", IsRequired = false, EmitDefaultValue = false)]
        public string SubscriptionId { get; set; }

        [DataMember(Name = "last_check", IsRequired = false, EmitDefaultValue = false)]
        public string LastCheckStr { get; set; }
        public DateTime LastCheck => DateTimeHelper.ParseDate(LastCheckStr);

        [DataMember(Name = "prevent_vm", IsRequired = false, EmitDefaultValue = false)]
        public bool PreventVm { get; set; }

        [DataMember(Name = "allow_overages", IsRequired = false, EmitDefaultValue = false)]
        public bool AllowOverages { get; set; }

        /// <summary>
        /// MaxOverages is a non-nullable long, so 0 is omitted on write and a missing key reads
        /// back as 0.
        /// </summary>
        [DataMember(Name = "max_overages", IsRequired = false, EmitDefaultValue = false)]
        public long MaxOverages { get; set; }

        [DataMember(Name = "reset_consumption", IsRequired = false, EmitDefaultValue = false)]
        public bool ResetConsumption { get; set; }

        [DataMember(Name = "consumption_period", IsRequired = false, EmitDefaultValue = false)]
        public string ConsumptionPeriodStr { get; set; }
        /// <summary>
        /// This is also unmarked and recomputed on each read. How text, including a null string,
        /// maps to an enum value is decided entirely by ConsumptionPeriodExtensions.FromString.
        /// </summary>
        public ConsumptionPeriod ConsumptionPeriod => ConsumptionPeriodExtensions.FromString(ConsumptionPeriodStr);

        [DataMember(Name = "trial_days", IsRequired = false, EmitDefaultValue = false)]
        public uint TrialDays { get; set; }

        [DataMember(Name = "is_floating", IsRequired = false, EmitDefaultValue = false)]
        public bool IsFloating { get; set; }

        [DataMember(Name = "is_floating_cloud", IsRequired = false, EmitDefaultValue = false)]
        public bool IsFloatingCloud { get; set; }

        [DataMember(Name = "floating_users", IsRequired = false, EmitDefaultValue = false)]
        public uint FloatingUsers { get; set; }

        /// <summary>
        /// This is nullable like ActiveUpToDateDevices, so a timeout of 0 is written while null is
        /// omitted.
        /// </summary>
        [DataMember(Name = "floating_timeout", IsRequired = false, EmitDefaultValue = false)]
        public uint? FloatingTimeout { get; set; }

        [DataMember(Name = "note", IsRequired = false, EmitDefaultValue = false)]
        public string Note { get; set; }

        [DataMember(Name = "max_license_users", IsRequired = false, EmitDefaultValue = false)]
        public uint MaxLicenseUsers { get; set; }

        [DataMember(Name = "transfer_count", IsRequired = false, EmitDefaultValue = false)]
        public uint TransferCount { get; set; }

        [DataMember(Name = "order", IsRequired = false, EmitDefaultValue = false)]
        public string Order { get; set; }

        [DataMember(Name = "order_item", IsRequired = false, EmitDefaultValue = false)]
        public string OrderItem { get; set; }

        /// <summary>
        /// Null here is omitted on write and is distinct from a user id of 0, which is written.
        /// </summary>
        [DataMember(Name = "disabled_user", IsRequired = false, EmitDefaultValue = false)]
        public uint? DisabledUser { get; set; }

        [DataMember(Name = "last_activation_device", IsRequired = false, EmitDefaultValue = false)]
        public string LastActivationDevice { get; set; }

        /// <summary>
        /// The wire key is metadata_string, and the value stays an unparsed string.
        /// LicenseFeatureDto maps the same key the same way.
        /// </summary>
        [DataMember(Name = "metadata_string", IsRequired = false, EmitDefaultValue = false)]
        public string Metadata { get; set; }
    }

    /// <summary>
    /// TotalConsumptions is required, and EmitDefaultValue is left at its default of true. So a
    /// value of 0 is still written as "total_consumptions": 0, and reading a body without the key
    /// throws.
    /// </summary>
    [DataContract]
    internal class ResetConsumptionsRequestDto
    {
        [DataMember(Name = "total_consumptions", IsRequired = true)]
        public long TotalConsumptions { get; set; }
    }

    /// <summary>
    /// Enabled is required and always emitted, so Enabled = false goes out as "enabled": false,
    /// which EmitDefaultValue = false would have dropped. TimeDisabled is left out when null.
    /// </summary>
    [DataContract]
    internal class DisableRequestDto
    {
        [DataMember(Name = "enabled", IsRequired = true)]
        public bool Enabled { get; set; }

        /// <summary>
        /// This is a plain string, not a DateTime, so the caller supplies it already formatted, and
        /// nothing here checks the format.
        /// </summary>
        [DataMember(Name = "time_disabled", IsRequired = false, EmitDefaultValue = false)]
        public string TimeDisabled { get; set; }
    }

    /// <summary>
    /// Id is a string here, while the other id fields in this file are numeric, so comparing across
    /// these types needs a conversion.
    /// </summary>
    [DataContract]
    internal class LicenseFeatureDto
    {
        [DataMember(Name = "id", IsRequired = false, EmitDefaultValue = false)]
        public string Id { get; set; }

        /// <summary>
        /// A MaxConsumption of 0 is omitted on write and reads back the same as a missing key.
        /// </summary>
        [DataMember(Name = "max_consumption", IsRequired = false, EmitDefaultValue = false)]
        public long MaxConsumption { get; set; }

        [DataMember(Name = "total_consumptions", IsRequired = false, EmitDefaultValue = false)]
        public long TotalConsumptions { get; set; }

        /// <summary>
        /// This is a nested contract that stays null when product_feature is absent.
        /// </summary>
        [DataMember(Name = "product_feature", IsRequired = false, EmitDefaultValue = false)]
        public ProductFeatureDto ProductFeature { get; set; }

        [DataMember(Name = "expiry_date", IsRequired = false, EmitDefaultValue = false)]
        public string ExpiryDateStr { get; set; }
        /// <summary>
        /// Like the other date properties, ExpiryDate is recomputed on each access through
        /// DateTimeHelper.ParseDate.
        /// </summary>
        public DateTime ExpiryDate => DateTimeHelper.ParseDate(ExpiryDateStr);

        [DataMember(Name = "metadata_string", IsRequired = false, EmitDefaultValue = false)]
        public string Metadata { get; set; }
    }
}
