namespace SoldeRo;

using SoldeRo.Http;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.Serialization;

/// <summary>
/// Zero IDs and a null value are omitted from the payload, so any of the three can be left unset. A
/// field ID of 0 cannot be sent as zero; it is simply not sent.
/// Sets a license's value for a product custom field.
/// </summary>
[DataContract]
public class CreateCustomFieldDto
{
	/// <summary>
	/// Product license custom field ID 
	/// Product Custom Field ID
	/// </summary>
	[DataMember(Name = "product_custom_field", IsRequired = false, EmitDefaultValue = false)]
	public ulong ProductCustomFieldId { get; set; }

	/// <summary>
	/// License ID 
	/// </summary>
	[DataMember(Name = "license", IsRequired = false, EmitDefaultValue = false)]
	public ulong LicenseId { get; set; }

	/// <summary>
	/// Value of property field 
	/// Custom field value
	/// </summary>
	[DataMember(Name = "value", IsRequired = false, EmitDefaultValue = false)]
	public string Value { get; set; }
}
