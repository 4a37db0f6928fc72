namespace SoldeRo;

using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

#region COM-Visible Customer

/// <summary>
/// Represents customer
/// </summary>
[Guid("D6EED0F6-1E63-404D-98D7-9BD7E9ED01E6")]
[ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
[Serializable]
public class Customer : ICustomer
{
	/// <summary>
	/// Customer ID
	/// </summary>
	[DataMember(Name = "id", IsRequired = false, EmitDefaultValue = false)]
	public ulong ID { get; }

	/// <summary>
	/// Total number of orders
	/// </summary>
	[DataMember(Name = "total_orders", IsRequired = false, EmitDefaultValue = false)]
	public uint TotalOrders { get; }

	/// <summary>
	/// Total number of licenses
	/// </summary>
	[DataMember(Name = "total_licenses", IsRequired = false, EmitDefaultValue = false)]
	public uint TotalLicenses { get; }

	/// <summary>
	/// Customer labels
	/// </summary>
	[DataMember(Name = "labels", IsRequired = false, EmitDefaultValue = false)]
	public CustomerLabel[] Labels { get; }

	/// <summary>
	/// Email
	/// </summary>
	[DataMember(Name = "email", IsRequired = false, EmitDefaultValue = false)]
	public string Email { get; set; }

	/// <summary>
	/// First name
	/// </summary>
	[DataMember(Name = "first_name", IsRequired = false, EmitDefaultValue = false)]
	public string FirstName { get; set; }

	/// <summary>
	/// Last name
	/// </summary>
	[DataMember(Name = "last_name", IsRequired = false, EmitDefaultValue = false)]
	public string LastName { get; set; }

	/// <summary>
	/// Company name
	/// </summary>
	[DataMember(Name = "company_name", IsRequired = false, EmitDefaultValue = false)]
	public string CompanyName { get; set; }

	/// <summary>
	/// Phone
	/// </summary>
	[DataMember(Name = "phone", IsRequired = false, EmitDefaultValue = false)]
	public string Phone { get; set; }

	/// <summary>
	/// Reference
	/// </summary>
	[DataMember(Name = "reference", IsRequired = false, EmitDefaultValue = false)]
	public string Reference { get; set; }

	/// <summary>
	/// Address
	/// </summary>
	[DataMember(Name = "address", IsRequired = false, EmitDefaultValue = false)]
	public string Address { get; set; }

	/// <summary>
	/// Post code
	/// </summary>
	[DataMember(Name = "postcode", IsRequired = false, EmitDefaultValue = false)]
	public string Postcode { get; set; }

	/// <summary>
	/// City
	/// </summary>
	[DataMember(Name = "city", IsRequired = false, EmitDefaultValue = false)]
	public string City { get; set; }

	/// <summary>
	/// Country
	/// </summary>
	[DataMember(Name = "country", IsRequired = false, EmitDefaultValue = false)]
	public string Country { get; set; }

	/// <summary>
	/// State
	/// </summary>
	[DataMember(Name = "state", IsRequired = false, EmitDefaultValue = false)]
	public string State { get; set; }

	/// <summary>
	/// All label names
	/// </summary>
	[DataMember(Name = "clabels_all", IsRequired = false, EmitDefaultValue = false)]
	public string AllLabelNames { get; }

	/// <summary>
	/// Company ID
	/// </summary>
	[DataMember(Name = "company", IsRequired = false, EmitDefaultValue = false)]
	public uint Company { get; }

	/// <summary>
	/// License user ID
	/// </summary>
	[DataMember(Name = "license_user", IsRequired = false, EmitDefaultValue = false)]
	public uint LicenseUserID { get; }

	/// <summary>
	/// Label IDs
	/// </summary>
	[DataMember(Name = "clabels", IsRequired = false, EmitDefaultValue = false)]
	public uint[] LabelIds { get; }

	/// <summary>
	/// Get or set the user's metadata as a string in JSON format
	/// </summary>
	[DataMember(Name = "metadata_string", IsRequired = false, EmitDefaultValue = false)]
	public string Metadata { get; set; }
}
#endregion
