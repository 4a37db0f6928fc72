namespace SoldeRo;

using System.Runtime.Serialization;

/// <summary>
/// Every member is optional and zero or null values are omitted. CustomerAccount is an int here,
/// while the account's own Id is a ulong, so IDs above int.MaxValue cannot be expressed. A
/// CustomerAccount of 0 is left out of the payload entirely rather than sent as zero. Labels,
/// metadata and the company are not part of this dto, so they cannot be set when a customer is
/// created through CreateCustomer. The wire names match those on Customer for the shared address
/// and contact fields, and the server result is wrapped into a Customer.
/// Request body for creating a customer; unset fields are left out of the JSON.
/// </summary>
[DataContract]
public class CreateCustomerDto
{
	/// <summary>
	/// It is used for getting or setting the customer account for the customer.
	/// Customer account ID where the customer will be created.
	/// </summary>
	[DataMember(Name = "customer_account", IsRequired = false, EmitDefaultValue = false)]
	public int CustomerAccount { get; set; }

	/// <summary>
	/// It is used for getting or setting the email for the customer.
	/// Customer email address
	/// </summary>
	[DataMember(Name = "email", IsRequired = false, EmitDefaultValue = false)]
	public string Email { get; set; }

	/// <summary>
	/// It is used for getting or setting the first name for the customer.
	/// Name, company, phone and reference are optional free text, sent only when not null.
	/// </summary>
	[DataMember(Name = "first_name", IsRequired = false, EmitDefaultValue = false)]
	public string FirstName { get; set; }

	/// <summary>
	/// It is used for getting or setting the last name for the customer.
	/// </summary>
	[DataMember(Name = "last_name", IsRequired = false, EmitDefaultValue = false)]
	public string LastName { get; set; }

	/// <summary>
	/// It is used for getting or setting the company name for the customer.
	/// </summary>
	[DataMember(Name = "company_name", IsRequired = false, EmitDefaultValue = false)]
	public string CompanyName { get; set; }

	/// <summary>
	/// It is used for getting or setting the phone for the customer.
	/// </summary>
	[DataMember(Name = "phone", IsRequired = false, EmitDefaultValue = false)]
	public string Phone { get; set; }

	/// <summary>
	/// It is used for getting or setting the reference for the customer.
	/// </summary>
	[DataMember(Name = "reference", IsRequired = false, EmitDefaultValue = false)]
	public string Reference { get; set; }

	/// <summary>
	/// It is used for getting or setting the address for the customer.
	/// Customer's address of residence.
	/// </summary>
	[DataMember(Name = "address", IsRequired = false, EmitDefaultValue = false)]
	public string Address { get; set; }

	/// <summary>
	/// It is used for getting or setting the post code for the customer.
	/// Postal code of the customer's place of residence.
	/// </summary>
	[DataMember(Name = "postcode", IsRequired = false, EmitDefaultValue = false)]
	public string Postcode { get; set; }

	/// <summary>
	/// It is used for getting or setting the city for the customer.
	/// City where customer lives.
	/// </summary>
	[DataMember(Name = "city", IsRequired = false, EmitDefaultValue = false)]
	public string City { get; set; }

	/// <summary>
	/// It is used for getting or setting the country for the customer.
	/// Country where customer lives.
	/// </summary>
	[DataMember(Name = "country", IsRequired = false, EmitDefaultValue = false)]
	public string Country { get; set; }

	/// <summary>
	/// It is used for getting or setting the state for the customer.
	/// State where customer lives.
	/// </summary>
	[DataMember(Name = "state", IsRequired = false, EmitDefaultValue = false)]
	public string State { get; set; }
}
