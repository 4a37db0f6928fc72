using System.Runtime.Serialization;

namespace SoldeRo
{
    /// <summary>
    /// Members marked EmitDefaultValue = false are left out of the payload when they hold their
    /// type's default, so zero limits and false flags cannot be sent from this type.
    /// </summary>
    [DataContract]
    public class CreateProductFeatureDto
    {
        [DataMember(Name = "code")]
        public string Code { get; set; }

        [DataMember(Name = "name", IsRequired = false, EmitDefaultValue = false)]
        public string Name { get; set; }

        [DataMember(Name = "feature_type")]
        public string Type { get; set; }

        /// <summary>
        /// A zero here is omitted rather than sent, so a feature with no consumption cap cannot be
        /// requested as an explicit zero.
        /// </summary>
        [DataMember(Name = "max_consumption", IsRequired = false, EmitDefaultValue = false)]
        public long MaxConsumptions { get; set; }

        [DataMember(Name = "allow_overages", IsRequired = false, EmitDefaultValue = false)]
        public bool? AllowOverages { get; set; }

        [DataMember(Name = "max_overages", IsRequired = false, EmitDefaultValue = false)]
        public long MaxOverages { get; set; }

        [DataMember(Name = "reset_consumption", IsRequired = false, EmitDefaultValue = false)]
        public bool? ResetConsumption { get; set; }

        /// <summary>
        /// This string is what gets serialized, and reading it converts the enum on every call;
        /// ConsumptionPeriod itself has no DataMember and is never sent directly.
        /// </summary>
        [DataMember(Name = "consumption_period", IsRequired = false, EmitDefaultValue = false)]
        public string ConsumptionPeriodStr
        {
            get { return ConsumptionPeriodExtensions.ToString(ConsumptionPeriod); }
            set { ConsumptionPeriod = ConsumptionPeriodExtensions.FromString(value); }
        }

        public ConsumptionPeriod ConsumptionPeriod { get; set; }

        /// <summary>
        /// Unlike the other ids, Product may be zero, and then it is dropped from the request.
        /// </summary>
        [DataMember(Name = "product", IsRequired = false, EmitDefaultValue = false)]
        public ulong Product { get; set; }
    }
}
