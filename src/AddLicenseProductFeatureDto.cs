using System.Runtime.Serialization;

namespace SoldeRo
{
    /// <summary>
    /// A zero MaxConsumption or TotalConsumptions is omitted, so neither can be set to zero
    /// explicitly.
    /// Per-feature limits sent within a license update.
    /// </summary>
    [DataContract]
    public class AddLicenseProductFeatureDto
    {
        [DataMember(Name = "product_feature", IsRequired = false, EmitDefaultValue = false)]
        public string ProductFeature { get; set; }

        /// <summary>
        /// Left out when 0.
        /// </summary>
        [DataMember(Name = "max_consumption", IsRequired = false, EmitDefaultValue = false)]
        public long MaxConsumption { get; set; }

        [DataMember(Name = "total_consumptions", IsRequired = false, EmitDefaultValue = false)]
        public long TotalConsumptions { get; set; }
    }
}
