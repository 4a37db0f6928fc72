using System.Runtime.Serialization;

namespace SoldeRo;

[DataContract]
public class ListDeviceVariablesRequestDto
{
    /// <summary>
    /// Zero limit or offset is omitted, so the first page cannot be asked for with an explicit
    /// offset of 0.
    /// </summary>
    [DataMember(Name = "limit", IsRequired = false, EmitDefaultValue = false)]
    public int Limit { get; set; }

    [DataMember(Name = "offset", IsRequired = false, EmitDefaultValue = false)]
    public int Offset { get; set; }

    /// <summary>
    /// A zero device id is omitted, so the request then carries no device filter.
    /// </summary>
    [DataMember(Name = "device", IsRequired = false, EmitDefaultValue = false)]
    public ulong Device { get; set; }
}
