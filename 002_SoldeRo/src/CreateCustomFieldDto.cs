using System.Runtime.Serialization;

namespace SoldeRo
{
    /// <summary>
    /// Sets a license's value for a product custom field.
    /// </summary>
    [DataContract]
    public class CreateCustomFieldDto
    {
        /// <summary>
        /// Product Custom Field ID
        /// </summary>
        [DataMember(Name = "product_custom_field", IsRequired = false, EmitDefaultValue = false)]
        public ulong ProductCustomFieldId { get; set; }
        
        /// <summary>
        /// License ID
        /// </summary>
        [DataMember(Name = "license", IsRequired = false, EmitDefaultValue = false)]
        public ulong LicenseId { get; set; }
        
        /// <summary>
        /// Custom field value
        /// </summary>
        [DataMember(Name = "value", IsRequired = false, EmitDefaultValue = false)]
        public string Value { get; set; }
    }
}
