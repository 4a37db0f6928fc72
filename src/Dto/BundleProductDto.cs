/*
 * Maps a bundled product's id, short_code and product_name wire fields to properties.
 */
using System.Runtime.Serialization;

namespace SoldeRo.Dto
{
    [DataContract]
    class BundleProductDto
    {
        [DataMember(Name = "id")]
        public uint Id { get; set; }

        /// <summary>
        /// Null is omitted on write, and absence on read is allowed.
        /// </summary>
        [DataMember(Name = "short_code", EmitDefaultValue = false, IsRequired = false)]
        public string ShortCode { get; set; }

        [DataMember(Name = "product_name", EmitDefaultValue = false, IsRequired = false)]
        public string ProductName { get; set; }
    }
}
