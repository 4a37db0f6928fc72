/*
 * Body carrying only a custom field's new value, marked required.
 */
using System.Runtime.Serialization;

namespace SoldeRo.Dto
{
    [DataContract]
    internal class UpdateCustomFieldDto
    {
        [DataMember(Name = "value", IsRequired = true)]
        public string Value { get; set; }
    }
}
