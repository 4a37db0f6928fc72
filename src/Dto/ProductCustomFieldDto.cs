/*
 * Data contract for a product custom field: id, name, data type and default value are always
 * emitted, while product and description are optional.
 */
using System.Runtime.Serialization;

namespace SoldeRo.Dto
{
    [DataContract]
    class ProductCustomFieldDto
    {
        [DataMember(Name = "id")]
        public uint Id { get; set; }

        [DataMember(Name = "default_value")]
        public string DefaultValue { get; set; }

        /// <summary>
        /// A zero product ID is omitted on write.
        /// </summary>
        [DataMember(Name = "product", EmitDefaultValue = false, IsRequired = false)]
        public ulong Product { get; set; }

        [DataMember(Name = "name")]
        public string Name { get; set; }

        [DataMember(Name = "description", EmitDefaultValue = false, IsRequired = false)]
        public string Description { get; set; }

        [DataMember(Name = "data_type")]
        public string DataType { get; set; }
    }
}
