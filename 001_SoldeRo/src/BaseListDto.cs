namespace SoldeRo;

using System.Runtime.CompilerServices;
using SoldeRo.Http;
using System.Runtime.Serialization;

/// <summary>
/// Zero values are left out of the payload, so a limit or offset of 0 sends nothing.
/// </summary>
[DataContract]
public class BaseListDto
{
	/// <summary>
	/// Limit number of listed records 
	/// </summary>
	[DataMember(Name = "limit", IsRequired = false, EmitDefaultValue = false)]
	public int Limit { get; set; }

	/// <summary>
	/// Offset number of listed records 
	/// </summary>
	[DataMember(Name = "offset", IsRequired = false, EmitDefaultValue = false)]
	public int Offset { get; set; }
}
