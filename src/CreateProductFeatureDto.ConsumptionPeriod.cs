using System.Runtime.Serialization;

namespace SoldeRo
{
    /// <summary>
    /// Members marked EmitDefaultValue = false are left out of the payload when they hold their
    /// type's default, so zero limits and false flags cannot be sent from this type.
    /// </summary>
    public partial class CreateProductFeatureDto
    {
        /// <summary> Specify periods of use: daily, weekly, monthly or annually (the text of ConsumptionPeriod; null for None) </summary>
        /// <remarks>
        /// This string is what gets serialized, and reading it converts the enum on every call;
        /// ConsumptionPeriod itself has no DataMember and is never sent directly.
        /// </remarks>
        [DataMember(Name = "consumption_period", IsRequired = false, EmitDefaultValue = false)]
        public string ConsumptionPeriodStr
        {
            get { return ConsumptionPeriodExtensions.ToString(ConsumptionPeriod); }
            set { ConsumptionPeriod = ConsumptionPeriodExtensions.FromString(value); }
        }

        /// <summary>
        /// Not a DataMember, so this is never serialized by the contract serializer. Only
        /// ConsumptionPeriodStr reaches the payload.
        /// It starts at None, so an unset period is left out.
        /// </summary>
        public ConsumptionPeriod ConsumptionPeriod { get; set; } = ConsumptionPeriod.None;
    }
}
