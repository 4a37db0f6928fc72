/*
 * Carries a customer label ID and a customer ID; either one left at zero is omitted when
 * serialized.
 */
using System.Runtime.Serialization;

namespace SoldeRo.Dto
{
    [DataContract]
    internal class AddCustomerLabelDto
    {
        [DataMember(Name = "customer_label", IsRequired = false, EmitDefaultValue = false)]
        public uint CustomerLabel { get; set; }

        [DataMember(Name = "customer", IsRequired = false, EmitDefaultValue = false)]
        public ulong Customer { get; set; }
    }
}
