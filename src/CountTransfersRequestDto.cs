namespace SoldeRo;

using SoldeRo.Http;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

/// <summary>
/// Because default values are omitted, license 0 and null date strings drop out of the request. The
/// date strings are passed along as given, so the caller is responsible for their format. The four
/// ts filters are independent and can be combined into a range.
/// Filter for counting transfers. Fields left at 0 or null are not sent, so that filter is not
/// applied.
/// </summary>
[DataContract]
public class CountTransfersRequestDto
{
	/// <summary>
	/// IID of a License 
	/// License Id
	/// </summary>
	[DataMember(Name = "license", IsRequired = false, EmitDefaultValue = false)]
	public ulong license { get; set; }

	/// <summary>
	/// Filtering Transfers which have transfer time greater than or equal to exact Datetime value 
	/// Transfer changed timestamp as a number of seconds since midnight on 1st January 1970 UTC (lower threshold).
	/// </summary>
	[DataMember(Name = "ts__gte", IsRequired = false, EmitDefaultValue = false)]
	public string TsGteStr { get; set; }

	/// <summary>
	/// Filtering Transfers which have transfer time less than or equal to exact Datetime value 
	/// Transfer changed timestamp as a number of seconds since midnight on 1st January 1970 UTC (upper threshold).
	/// </summary>
	[DataMember(Name = "ts__lte", IsRequired = false, EmitDefaultValue = false)]
	public string TsLteStr { get; set; }

	/// <summary>
	/// Filtering Transfers which have transfer date greater than or equal to exact Date value (inclusive)
	/// Transfer changed date (lower threshold) for the filter. ISO 8601 date format expected.
	/// </summary>
	[DataMember(Name = "ts__date__gte", IsRequired = false, EmitDefaultValue = false)]
	public string TsDateGteStr { get; set; }

	/// <summary>
	/// Filtering Transfers which have transfer date less than or equal to exact Date value (inclusive)
	/// Transfer changed date (upper threshold) for the filter. ISO 8601 date format expected.
	/// </summary>
	[DataMember(Name = "ts__date__lte", IsRequired = false, EmitDefaultValue = false)]
	public string TsDateLteStr { get; set; }
}
