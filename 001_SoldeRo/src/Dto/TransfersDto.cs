using System.Runtime.Serialization;

namespace SoldeRo.Dto
{
    /// <summary>
    /// Transfer count; a zero count is not emitted.
    /// </summary>
    [DataContract]
    class TransfersDto
    {
        [DataMember(Name = "transfer_count", IsRequired = false, EmitDefaultValue = false)]
        public uint TransferCount { get; set; }
    }
}
