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
public partial class Customer : ICustomer
{
	#region Properties
	/// <summary>
	/// Customer ID
	/// </summary>
	[DataMember(Name = "id", IsRequired = false, EmitDefaultValue = false)]
	public ulong ID { get; }

	/// <summary>
	/// Total number of orders
	/// Total number of customer's orders.
	/// </summary>
	[DataMember(Name = "total_orders", IsRequired = false, EmitDefaultValue = false)]
	public uint TotalOrders { get; }

	/// <summary>
	/// Total number of licenses
	/// Total number of customer's licenses.
	/// </summary>
	[DataMember(Name = "total_licenses", IsRequired = false, EmitDefaultValue = false)]
	public uint TotalLicenses { get; }

	/// <summary>
	/// Customer labels
	/// Full label objects, as opposed to LabelIds, which holds only the ids.
	/// </summary>
	[DataMember(Name = "labels", IsRequired = false, EmitDefaultValue = false)]
	public CustomerLabel[] Labels { get; }

	/// <summary>
	/// Email
	/// Customer's email.
	/// </summary>
	[DataMember(Name = "email", IsRequired = false, EmitDefaultValue = false)]
	public string Email { get; set; }

	/// <summary>
	/// First name
	/// Customer's first name.
	/// </summary>
	[DataMember(Name = "first_name", IsRequired = false, EmitDefaultValue = false)]
	public string FirstName { get; set; }

	/// <summary>
	/// Last name
	/// Customer's last name.
	/// </summary>
	[DataMember(Name = "last_name", IsRequired = false, EmitDefaultValue = false)]
	public string LastName { get; set; }

	/// <summary>
	/// Company name
	/// Customer's company name.
	/// </summary>
	[DataMember(Name = "company_name", IsRequired = false, EmitDefaultValue = false)]
	public string CompanyName { get; set; }

	/// <summary>
	/// Phone
	/// Customer's phone number.
	/// </summary>
	[DataMember(Name = "phone", IsRequired = false, EmitDefaultValue = false)]
	public string Phone { get; set; }

	/// <summary>
	/// Reference
	/// Arbitrary string that represents customer in the customer account.
	/// </summary>
	[DataMember(Name = "reference", IsRequired = false, EmitDefaultValue = false)]
	public string Reference { get; set; }

	/// <summary>
	/// Address
	/// Customer's address.
	/// </summary>
	[DataMember(Name = "address", IsRequired = false, EmitDefaultValue = false)]
	public string Address { get; set; }

	/// <summary>
	/// Post code
	/// Customer's postcode.
	/// </summary>
	[DataMember(Name = "postcode", IsRequired = false, EmitDefaultValue = false)]
	public string Postcode { get; set; }

	/// <summary>
	/// City
	/// Customer's city.
	/// </summary>
	[DataMember(Name = "city", IsRequired = false, EmitDefaultValue = false)]
	public string City { get; set; }

	/// <summary>
	/// Country
	/// Customer's country.
	/// </summary>
	[DataMember(Name = "country", IsRequired = false, EmitDefaultValue = false)]
	public string Country { get; set; }

	/// <summary>
	/// State
	/// Customer's state.
	/// </summary>
	[DataMember(Name = "state", IsRequired = false, EmitDefaultValue = false)]
	public string State { get; set; }

	/// <summary>
	/// All label names
	/// Comma-separated string with all names connected to a given customer.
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
	/// License user ID associated with this customer.
	/// </summary>
	[DataMember(Name = "license_user", IsRequired = false, EmitDefaultValue = false)]
	public uint LicenseUserID { get; }

	/// <summary>
	/// Label IDs
	/// Labels connected to customer account.
	/// </summary>
	[DataMember(Name = "clabels", IsRequired = false, EmitDefaultValue = false)]
	public uint[] LabelIds { get; }

	/// <summary>
	/// Get or set the user's metadata as a string in JSON format
	/// Raw metadata text as sent by the server; list requests ask for it by default through
	/// BaseListDto.IncludeMetadataString.
	/// </summary>
	[DataMember(Name = "metadata_string", IsRequired = false, EmitDefaultValue = false)]
	public string Metadata { get; set; }
	#endregion
}
#endregion
