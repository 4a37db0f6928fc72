/*
 * Maps a license feature into a data contract whose member names are the wire keys, and reads the
 * expiry back as a DateTime through a derived property. Every member has a public setter, so a
 * serializer can fill an instance without the constructor.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;

namespace SoldeRo.Dto {
    [DataContract]
    internal class FeatureDto {
        /// <summary>
        /// Fills the data members from a license feature; the expiry is written from the UTC value
        /// in the same format as the license's period strings.
        /// </summary>
        public FeatureDto(LicenseFeature feature) {
            Code = feature.Code;
            Name = feature.Name;
            // A feature type of None becomes null, which is still written because this member
            // keeps the default EmitDefaultValue; any other value is sent as its lower-cased enum
            // name.
            Type = feature.FeatureType == LicenseFeature.Type.None ? null : feature.FeatureType.ToString().ToLower();
            MaxConsumption = feature.MaxConsumption;
            TotalConsumptions = feature.TotalConsumption;
            ExpiryDateStr = feature.ExpiryDateUtc.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
            Metadata = feature.Metadata;
        }

        [DataMember(Name = "expiry_date", IsRequired = false, EmitDefaultValue = false)]
        public string ExpiryDateStr { get; set; }

        /// <summary>
        /// The stored string has no zone suffix, so Parse yields a DateTime of Unspecified kind; it
        /// throws when ExpiryDateStr is null, as it stays when the key was absent on read.
        /// </summary>
        public DateTime ExpiryDate => DateTime.Parse(ExpiryDateStr);

        [DataMember(Name = "code")]
        public string Code { get; set; }

        [DataMember(Name = "name", IsRequired = false, EmitDefaultValue = false)]
        public string Name { get; set; }

        [DataMember(Name = "feature_type")]
        public string Type { get; set; }

        [DataMember(Name = "max_consumption", IsRequired = false, EmitDefaultValue = false)]
        public long MaxConsumption { get; set; }

        [DataMember(Name = "total_consumptions", IsRequired = false, EmitDefaultValue = false)]
        public long TotalConsumptions { get; set; }

        [DataMember(Name = "metadata_string", IsRequired = false, EmitDefaultValue = false)]
        public string Metadata { get; set; }
    }
}
