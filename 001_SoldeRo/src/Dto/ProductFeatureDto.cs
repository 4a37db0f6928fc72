using System;
using System.Runtime.Serialization;

namespace SoldeRo.Dto
{
    /// <summary>
    /// Feature record; the later members have no EmitDefaultValue setting, so they are always
    /// written, even at false or zero.
    /// </summary>
    [DataContract]
    class ProductFeatureDto
    {
        [DataMember(Name = "id", EmitDefaultValue = false)]
        public uint Id { get; set; }

        [DataMember(Name = "code")]
        public string Code { get; set; }

        [DataMember(Name = "name", EmitDefaultValue = false, IsRequired = false)]
        public string Name { get; set; }

        [DataMember(Name = "created_at", EmitDefaultValue = false, IsRequired = false)]
        public string CreatedAtStr { get; set; }
        /// <summary>
        /// Throws when CreatedAtStr is null or unparseable.
        /// </summary>
        public DateTime CreatedAt => DateTime.Parse(CreatedAtStr);

        [DataMember(Name = "updated_at", EmitDefaultValue = false, IsRequired = false)]
        public string UpdatedAtStr { get; set; }
        public DateTime UpdatedAt => DateTime.Parse(UpdatedAtStr);

        [DataMember(Name = "feature_type")]
        public string Type { get; set; }

        /// <summary>
        /// Wire name is singular, max_consumption, unlike the product's max_consumptions.
        /// </summary>
        [DataMember(Name = "max_consumption", EmitDefaultValue = false, IsRequired = false)]
        public long MaxConsumptions { get; set; }

        [DataMember(Name = "allow_overages", EmitDefaultValue = false, IsRequired = false)]
        public bool AllowOverages { get; set; }

        [DataMember(Name = "max_overages", EmitDefaultValue = false, IsRequired = false)]
        public long MaxOverages { get; set; }

        [DataMember(Name = "reset_consumption", EmitDefaultValue = false, IsRequired = false)]
        public bool ResetConsumption { get; set; }

        [DataMember(Name = "consumption_period", EmitDefaultValue = false, IsRequired = false)]
        public string ConsumptionPeriodStr { get; set; }
        /// <summary>
        /// Unrecognized or missing period text yields None.
        /// </summary>
        public ConsumptionPeriod ConsumptionPeriod => Static.ParseConsumptionPeriod(ConsumptionPeriodStr) ?? ConsumptionPeriod.None;

        [DataMember(Name = "expiry_date", EmitDefaultValue = false, IsRequired = false)]
        public string ExpiryDateStr { get; set; }
        /// <summary>
        /// Throws when no expiry date was sent, so check ExpiryDateStr first.
        /// </summary>
        public DateTime ExpiryDate => DateTime.Parse(ExpiryDateStr);

        [DataMember(Name = "product", EmitDefaultValue = false, IsRequired = false)]
        public ulong Product { get; set; }

        [DataMember(Name = "is_deleted", EmitDefaultValue = false, IsRequired = false)]
        public bool IsDeleted { get; set; }

        [DataMember(Name = "metadata_string", EmitDefaultValue = false, IsRequired = false)]
        public string Metadata { get; set; }

        [DataMember(Name = "allow_unlimited_consumptions")]
        public bool AllowUnlimitedConsumptions { get; set; }

        [DataMember(Name = "allow_negative_consumptions")]
        public bool AllowNegativeConsumptions { get; set; }

        [DataMember(Name = "valid_duration")]
        public string ValidDuration { get; set; }

        [DataMember(Name = "is_floating")]
        public bool IsFloating { get; set; }

        /// <summary>
        /// Wire key is if_floating_cloud, not is_floating_cloud as on the product.
        /// </summary>
        [DataMember(Name = "if_floating_cloud")]
        public bool IsFloatingCloud { get; set; }

        /// <summary>
        /// Null timeout is written as JSON null since defaults are emitted here.
        /// </summary>
        [DataMember(Name = "floating_timeout")]
        public Nullable<int> FloatingTimeout { get; set; }

        [DataMember(Name = "floating_users")]
        public int FloatingUsers { get; set; }
    }
}
