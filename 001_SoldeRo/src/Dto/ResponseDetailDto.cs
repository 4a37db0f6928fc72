using System.Runtime.Serialization;

namespace SoldeRo.Dto
{
    /// <summary>
    /// Body using the detail key, read into Message.
    /// </summary>
    [DataContract]
    class ResponseDetailDto
    {
        [DataMember(Name = "detail", IsRequired = false, EmitDefaultValue = false)]
        public string Message { get; set; }
    }
}
