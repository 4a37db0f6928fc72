/*
 * Copies a CustomField's name, data type and value into the serialized fields name, data_type and
 * value; only value is marked required.
 */
using System.Runtime.Serialization;

namespace SoldeRo.Dto
{
    [DataContract]
    internal class CustomFieldDto
    {
        public CustomFieldDto(CustomField customField)
        {
            Name = customField.Name;
            ValueType = customField.DataType;
            Value = customField.Value;
        }

        [DataMember(Name = "name")] public string Name { get; set; }

        [DataMember(Name = "data_type")] public string ValueType { get; set; }

        [DataMember(Name = "value", IsRequired = true)]
        public string Value { get; set; }
    }
}
