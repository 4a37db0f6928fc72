using System.Runtime.Serialization;

namespace SoldeRo.Dto
{
    /// <summary>
    /// Body carrying a message key; Message is null when absent.
    /// Body that carries a "message" field.
    /// </summary>
    [DataContract]
    class ResponseDto
    {
        /// <summary>
        /// Response message.
        /// </summary>
        [DataMember(Name = "message", IsRequired = false, EmitDefaultValue = false)]
        public string Message { get; set; }
    }
}
