using System;
using System.Runtime.Serialization;

namespace SoldeRo.Dto
{
    /// <summary>
    /// Feature record; the later members have no EmitDefaultValue setting, so they are always
    /// written, even at false or zero.
    /// </summary>
    [DataContract]
    partial class ProductFeatureDto
    {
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
        [DataMember(Name = "name", EmitDefaultValue = false, IsRequired = false)]
        public string Name { get; set; }

        /// <summary>
        /// Date of creation in string format.
        /// </summary>
        [DataMember(Name = "created_at", EmitDefaultValue = false, IsRequired = false)]
        public string CreatedAtStr { get; set; }

        /// <summary>
        /// Date of update in string format.
        /// </summary>
        [DataMember(Name = "updated_at", EmitDefaultValue = false, IsRequired = false)]
        public string UpdatedAtStr { get; set; }

        /// <summary>
        /// Type of product feature.
        /// </summary>
        [DataMember(Name = "feature_type")]
        public string Type { get; set; }

        /// <summary>
        /// Max consumptions.
        /// Wire name is singular, max_consumption, unlike the product's max_consumptions.
        /// </summary>
        [DataMember(Name = "max_consumption", EmitDefaultValue = false, IsRequired = false)]
        public long MaxConsumptions { get; set; }

        /// <summary>
        /// Allow overages.
        /// </summary>
        [DataMember(Name = "allow_overages", EmitDefaultValue = false, IsRequired = false)]
        public bool AllowOverages { get; set; }

        /// <summary>
        /// Max overages.
        /// </summary>
        [DataMember(Name = "max_overages", EmitDefaultValue = false, IsRequired = false)]
        public long MaxOverages { get; set; }

        /// <summary>
        /// Consumption reset.
        /// </summary>
        [DataMember(Name = "reset_consumption", EmitDefaultValue = false, IsRequired = false)]
        public bool ResetConsumption { get; set; }

        /// <summary>
        /// Consumption period in string format.
        /// </summary>
        [DataMember(Name = "consumption_period", EmitDefaultValue = false, IsRequired = false)]
        public string ConsumptionPeriodStr { get; set; }

        /// <summary>
        /// Expiry date in string format.
        /// </summary>
        [DataMember(Name = "expiry_date", EmitDefaultValue = false, IsRequired = false)]
        public string ExpiryDateStr { get; set; }

        /// <summary>
        /// Product ID.
        /// </summary>
        [DataMember(Name = "product", EmitDefaultValue = false, IsRequired = false)]
        public ulong Product { get; set; }

        /// <summary>
        /// Signifies if entity was marked as deleted.
        /// </summary>
        [DataMember(Name = "is_deleted", EmitDefaultValue = false, IsRequired = false)]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Metadata.
        /// </summary>
        [DataMember(Name = "metadata_string", EmitDefaultValue = false, IsRequired = false)]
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
        /// Wire key is if_floating_cloud, not is_floating_cloud as on the product.
        /// </summary>
        [DataMember(Name = "if_floating_cloud")]
        public bool IsFloatingCloud { get; set; }

        /// <summary>
        /// Floating timeout.
        /// Null timeout is written as JSON null since defaults are emitted here.
        /// </summary>
        [DataMember(Name = "floating_timeout")]
        public Nullable<int> FloatingTimeout { get; set; }

        /// <summary>
        /// Floating users.
        /// </summary>
        [DataMember(Name = "floating_users")]
        public int FloatingUsers { get; set; }
    }
}
