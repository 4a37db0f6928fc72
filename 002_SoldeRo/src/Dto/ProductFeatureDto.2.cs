using System;
using System.Runtime.Serialization;
using SoldeRo.Utils;

namespace SoldeRo.Dto;

/// <summary>
/// Product feature as exchanged with the service. Unlike ProductDto, code, type, the allow flags,
/// valid duration and the floating fields have no EmitDefaultValue = false, so they are always
/// written, even when null or false.
/// </summary>
[DataContract]
internal class ProductFeatureDto
{
    /// <summary>
    /// Builds the request shape from a ProductFeature. Dates, period and duration that are at their
    /// "unset" value become null so they are omitted from the JSON.
    /// </summary>
    public ProductFeatureDto(ProductFeature feature)
    {
        Code = feature.Code;
        MaxConsumptions = feature.MaxConsumption;
        AllowUnlimitedConsumptions = feature.AllowUnlimitedConsumptions;
        AllowNegativeConsumptions = feature.AllowNegativeConsumptions;
        AllowOverages = feature.AllowOverages;
        MaxOverages = feature.MaxOverages;
        ResetConsumption = feature.ResetConsumption;
        // The period goes as its lowercase enum name, for example Monthly becomes "monthly"; None
        // is omitted.
        ConsumptionPeriodStr = feature.ConsumptionPeriod == ConsumptionPeriod.None ? null : feature.ConsumptionPeriod.ToString().ToLower();
        // A default(DateTime) expiry means no expiry and is omitted; otherwise only the date part
        // is sent, for example "2024-03-31".
        ExpiryDateStr = feature.ExpiryDate == default ? null : feature.ExpiryDate.ToString("yyyy-MM-dd");
        // Duration is the number followed by a unit letter, for example 3 and Months give "3m".
        // When the unit is None the value is dropped even if it is non-zero.
        ValidDuration = feature.ValidityDurationUnit == ValidityDurationUnit.None
            ? null
            : feature.ValidityDurationValue + ValidityDurationUnitToString(feature.ValidityDurationUnit);
        Metadata = feature.Metadata;
        IsFloating = feature.IsOfflineFloating;
        IsFloatingCloud = feature.IsFLoatingCloud;
        FloatingTimeout = feature.FloatingTimeout;
        FloatingUsers = feature.FLoatingUsers;
        Id = feature.Id;
        // Creation and update times keep only the date part, so the time of day is lost when they
        // are sent back.
        CreatedAtStr = feature.CreatedAt == default ? null : feature.CreatedAt.ToString("yyyy-MM-dd");
        UpdatedAtStr = feature.UpdatedAt == default ? null : feature.UpdatedAt.ToString("yyyy-MM-dd");
        Name = feature.Name;
        IsDeleted = feature.IsDeleted;
        Type = feature.FeatureType;
    }

    /// <summary>
    /// Product feature ID.
    /// </summary>
    [DataMember(Name = "id", EmitDefaultValue = false)]
    public uint Id { get; set; }

    /// <summary>
    /// Feature code.
    /// </summary>
    [DataMember(Name = "code")]
    public string Code { get; set; }

    /// <summary>
    /// Feature Name.
    /// </summary>
    [DataMember(Name = "name", IsRequired = false, EmitDefaultValue = false)]
    public string Name { get; set; }

    /// <summary>
    /// Date of creation in string format.
    /// </summary>
    [DataMember(Name = "created_at", IsRequired = false, EmitDefaultValue = false)]
    public string CreatedAtStr { get; set; }

    /// <summary>
    /// Creation date.
    /// </summary>
    public DateTime CreatedAt => DateTimeHelper.ParseDate(CreatedAtStr);

    /// <summary>
    /// Date of update in string format.
    /// </summary>
    [DataMember(Name = "updated_at", IsRequired = false, EmitDefaultValue = false)]
    public string UpdatedAtStr { get; set; }

    /// <summary>
    /// Update date.
    /// </summary>
    public DateTime UpdatedAt => DateTimeHelper.ParseDate(UpdatedAtStr);

    /// <summary>
    /// Type of product feature.
    /// </summary>
    [DataMember(Name = "feature_type")]
    public string Type { get; set; }

    /// <summary>
    /// Max consumptions.
    /// </summary>
    [DataMember(Name = "max_consumption", IsRequired = false, EmitDefaultValue = false)]
    public long MaxConsumptions { get; set; }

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
    /// Consumption reset.
    /// </summary>
    [DataMember(Name = "reset_consumption", IsRequired = false, EmitDefaultValue = false)]
    public bool ResetConsumption { get; set; }

    /// <summary>
    /// Consumption period in string format.
    /// </summary>
    [DataMember(Name = "consumption_period", IsRequired = false, EmitDefaultValue = false)]
    public string ConsumptionPeriodStr { get; set; }

    /// <summary>
    /// Consumption period.
    /// </summary>
    public ConsumptionPeriod ConsumptionPeriod => ConsumptionPeriodExtensions.FromString(ConsumptionPeriodStr);

    /// <summary>
    /// Expiry date in string format.
    /// </summary>
    [DataMember(Name = "expiry_date", IsRequired = false, EmitDefaultValue = false)]
    public string ExpiryDateStr { get; set; }

    /// <summary>
    /// Expiry date.
    /// </summary>
    public DateTime ExpiryDate => DateTimeHelper.ParseDate(ExpiryDateStr);

    /// <summary>
    /// Product ID.
    /// </summary>
    [DataMember(Name = "product", IsRequired = false, EmitDefaultValue = false)]
    public ulong Product { get; set; }

    /// <summary>
    /// Signifies if entity was marked as deleted.
    /// </summary>
    [DataMember(Name = "is_deleted", IsRequired = false, EmitDefaultValue = false)]
    public bool IsDeleted { get; set; }

    /// <summary>
    /// Metadata.
    /// </summary>
    [DataMember(Name = "metadata_string", IsRequired = false, EmitDefaultValue = false)]
    public string Metadata { get; set; }

    /// <summary>
    /// Allow unlimited consumptions.
    /// </summary>
    [DataMember(Name = "allow_unlimited_consumptions")]
    public bool AllowUnlimitedConsumptions { get; set; }

    /// <summary>
    /// Allow negative consumptions.
    /// </summary>
    [DataMember(Name = "allow_negative_consumptions")]
    public bool AllowNegativeConsumptions { get; set; }

    /// <summary>
    /// Valid duration.
    /// </summary>
    [DataMember(Name = "valid_duration")]
    public string ValidDuration { get; set; }

    /// <summary>
    /// Is floating?
    /// </summary>
    [DataMember(Name = "is_floating")]
    public bool IsFloating { get; set; }

    /// <summary>
    /// Is floating cloud?
    /// </summary>
    [DataMember(Name = "if_floating_cloud")]
    public bool IsFloatingCloud { get; set; }

    /// <summary>
    /// Floating timeout.
    /// </summary>
    [DataMember(Name = "floating_timeout")]
    public int? FloatingTimeout { get; set; }

    /// <summary>
    /// Floating users.
    /// </summary>
    [DataMember(Name = "floating_users")]
    public int FloatingUsers { get; set; }

    /// <summary>
    /// Maps a unit to its one-letter suffix. None and any unknown value give an empty suffix, so
    /// the number would go without a unit, though the constructor already skips None.
    /// </summary>
    private string ValidityDurationUnitToString(ValidityDurationUnit unit)
    {
        switch (unit)
        {
            case ValidityDurationUnit.None:
                return "";
            case ValidityDurationUnit.Years:
                return "y";
            case ValidityDurationUnit.Months:
                return "m";
            case ValidityDurationUnit.Days:
                return "d";
            default:
                return "";
        }
    }
}
