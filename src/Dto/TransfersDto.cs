using System.Runtime.Serialization;

namespace SoldeRo.Dto
{
    /// <summary>
    /// Transfer count; a zero count is not emitted.
    /// Holds the transfer count; a missing field reads as 0.
    /// </summary>
    [DataContract]
    class TransfersDto
    {
        /// <summary>
        /// Transfer count.
        /// </summary>
        [DataMember(Name = "transfer_count", IsRequired = false, EmitDefaultValue = false)]
        public uint TransferCount { get; set; }
    }
}
