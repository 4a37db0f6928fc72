using System.Runtime.Serialization;

namespace SoldeRo
{
    /// <summary>
    /// Request body for a product custom field. Unlike the other DTOs, most members here are sent
    /// even when null or 0.
    /// </summary>
    [DataContract]
    public class CreateProductCustomFieldDto
    {
        public CreateProductCustomFieldDto()
        {
        }

        /// <summary>
        /// Copies a ProductCustomField, mapping its DataType onto data_type.
        /// </summary>
        public CreateProductCustomFieldDto(ProductCustomField field)
        {
            DefaultValue = field.DefaultValue;
            Product = field.Product;
            Name = field.Name;
            Description = field.Description;
            ValueType = field.DataType;
        }
        /// <summary>
        /// Custom field default value
        /// </summary>
        [DataMember(Name = "default_value")]
        public string DefaultValue { get; set; }
        
        /// <summary>
        /// Product ID
        /// </summary>
        [DataMember(Name = "product")]
        public ulong Product { get; set; }
        
        /// <summary>
        /// Custom field name
        /// </summary>
        [DataMember(Name = "name")]
        public string Name { get; set; }
        
        /// <summary>
        /// Custom field description
        /// </summary>
        [DataMember(Name = "description", IsRequired = false, EmitDefaultValue = false)]
        public string Description { get; set; }
        
        /// <summary>
        /// Custom field value type
        /// </summary>
        [DataMember(Name = "data_type")]
        public string ValueType { get; set; }
    }
}
