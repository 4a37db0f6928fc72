using System.Runtime.Serialization;

namespace SoldeRo.Dto
{
    /// <summary>
    /// Body carrying a message key; Message is null when absent.
    /// </summary>
    [DataContract]
    class ResponseDto
    {
        [DataMember(Name = "message", IsRequired = false, EmitDefaultValue = false)]
        public string Message { get; set; }
    }
}
