using System.Runtime.Serialization;

namespace SoldeRo.Dto
{
    /// <summary>
    /// Body using the detail key, read into Message.
    /// Body that carries a "detail" field, exposed as Message.
    /// </summary>
    [DataContract]
    class ResponseDetailDto
    {
        /// <summary>
        /// Response message.
        /// </summary>
        [DataMember(Name = "detail", IsRequired = false, EmitDefaultValue = false)]
        public string Message { get; set; }
    }
}
