namespace SoldeRo;

using SoldeRo.Http;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

/// <summary>
/// Because default values are omitted, license 0 and null date strings drop out of the request. The
/// date strings are passed along as given, so the caller is responsible for their format. The four
/// ts filters are independent and can be combined into a range.
/// </summary>
[DataContract]
public class CountTransfersRequestDto
{
	/// <summary>
	/// IID of a License 
	/// </summary>
	[DataMember(Name = "license", IsRequired = false, EmitDefaultValue = false)]
	public ulong license { get; set; }

	/// <summary>
	/// Filtering Transfers which have transfer time greater than or equal to exact Datetime value 
	/// </summary>
	[DataMember(Name = "ts__gte", IsRequired = false, EmitDefaultValue = false)]
	public string TsGteStr { get; set; }

	/// <summary>
	/// Filtering Transfers which have transfer time less than or equal to exact Datetime value 
	/// </summary>
	[DataMember(Name = "ts__lte", IsRequired = false, EmitDefaultValue = false)]
	public string TsLteStr { get; set; }

	/// <summary>
	/// Filtering Transfers which have transfer date greater than or equal to exact Date value (inclusive)
	/// </summary>
	[DataMember(Name = "ts__date__gte", IsRequired = false, EmitDefaultValue = false)]
	public string TsDateGteStr { get; set; }

	/// <summary>
	/// Filtering Transfers which have transfer date less than or equal to exact Date value (inclusive)
	/// </summary>
	[DataMember(Name = "ts__date__lte", IsRequired = false, EmitDefaultValue = false)]
	public string TsDateLteStr { get; set; }
}
