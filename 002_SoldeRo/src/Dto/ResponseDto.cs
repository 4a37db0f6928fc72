using System.Runtime.Serialization;

namespace SoldeRo.Dto;

/// <summary>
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
