using System.Runtime.Serialization;

namespace SoldeRo;

[DataContract]
public class CreateDeviceVariableDto
{
    /// <summary>
    /// Every member may be omitted; a zero device or null variable or value is simply not sent.
    /// </summary>
    [DataMember(Name = "device", IsRequired = false, EmitDefaultValue = false)]
    public ulong Device { get; set; }

    [DataMember(Name = "variable", IsRequired = false, EmitDefaultValue = false)]
    public string Variable { get; set; }

    [DataMember(Name = "value", IsRequired = false, EmitDefaultValue = false)]
    public string Value { get; set; }
}
