/*
 * Builds the wire form of a product feature from a ProductFeature and reads its string fields back
 * as typed values. The constructor copies most fields as they are but turns unset values into
 * null, writes dates as invariant yyyy-MM-dd text, and encodes the validity duration as a number
 * followed by a unit letter. The read-only properties reverse this by parsing the stored strings
 * on each read.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;
using SoldeRo.Utils;

namespace SoldeRo.Dto;

internal partial class ProductFeatureDto
{
    /// <summary>
    /// Only the consumption period, the three dates and the validity duration are transformed here;
    /// every other field is copied across unchanged.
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
        // None becomes null, and any other period is stored as its lowercase enum name, for
        // example Monthly gives "monthly".
        ConsumptionPeriodStr = feature.ConsumptionPeriod == ConsumptionPeriod.None ? null : feature.ConsumptionPeriod.ToString().ToLower();
        // A default DateTime counts as unset and gives null; otherwise only the date part is kept,
        // so the time of day is dropped.
        ExpiryDateStr = feature.ExpiryDate == default ? null : feature.ExpiryDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        // The value is followed by a unit suffix, for example 30 with Days gives "30d"; unit None
        // gives null rather than a bare number.
        ValidDuration = feature.ValidityDurationUnit == ValidityDurationUnit.None
            ? null
            : feature.ValidityDurationValue + ValidityDurationUnitToString(feature.ValidityDurationUnit);
        Metadata = feature.Metadata;
        IsFloating = feature.IsOfflineFloating;
        IsFloatingCloud = feature.IsFLoatingCloud;
        FloatingTimeout = feature.FloatingTimeout;
        FloatingUsers = feature.FLoatingUsers;
        Id = feature.Id;
        CreatedAtStr = feature.CreatedAt == default ? null : feature.CreatedAt.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        UpdatedAtStr = feature.UpdatedAt == default ? null : feature.UpdatedAt.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        Name = feature.Name;
        IsDeleted = feature.IsDeleted;
        Type = feature.FeatureType;
    }

    /// <summary>
    /// Creation date.
    /// Throws when CreatedAtStr is malformed; null or empty gives DateTime.MaxValue.
    /// </summary>
    public DateTime CreatedAt => DateTimeHelper.ParseDate(CreatedAtStr);

    /// <summary>
    /// Update date.
    /// </summary>
    public DateTime UpdatedAt => DateTimeHelper.ParseDate(UpdatedAtStr);

    /// <summary>
    /// Consumption period.
    /// Unrecognized or missing period text yields None.
    /// </summary>
    public ConsumptionPeriod ConsumptionPeriod => ConsumptionPeriodExtensions.FromString(ConsumptionPeriodStr);

    /// <summary>
    /// Expiry date.
    /// A missing expiry date reads as DateTime.MaxValue, so check ExpiryDateStr first.
    /// </summary>
    public DateTime ExpiryDate => DateTimeHelper.ParseDate(ExpiryDateStr);

    /// <summary>
    /// Maps a unit to the one-letter suffix used in ValidDuration; None and any value not listed
    /// give an empty string.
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
