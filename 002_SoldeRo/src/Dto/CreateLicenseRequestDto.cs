using System.Runtime.Serialization;

namespace SoldeRo.Dto
{
    /// <summary>
    /// Both members are always serialized, so a zero quantity is sent.
    /// </summary>
    [DataContract]
    class CreateLicenseRequestDto
    {
        [DataMember(Name = "product")]
        public string ProductId { get; set; }
        
        [DataMember(Name = "quantity")]
        public uint Quantity { get; set; }
    }
}
