/*
 * Request body for creating licenses, serialized with the member names product and quantity.
 */
using System.Runtime.Serialization;

namespace SoldeRo.Dto
{
    [DataContract]
    internal class CreateLicenseRequestDto
    {
        [DataMember(Name = "product")]
        public string ProductId { get; set; }

        [DataMember(Name = "quantity")]
        public uint Quantity { get; set; }
    }
}
