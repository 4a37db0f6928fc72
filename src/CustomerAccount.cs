namespace SoldeRo;

using System;
using System.Runtime.InteropServices;

#region COM-Visible Customer account

/// <summary>
/// Represents customer account
/// </summary>
[Guid("B6447F7F-0AB1-4C33-87DD-F58B6B0F3715")]
[ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
[Serializable]
public partial class CustomerAccount : ICustomerAccount
{

	/// <summary>
	/// Unique ID
	/// </summary>
	public ulong Id { get; }

	/// <summary>
	/// Number of customers
	/// </summary>
	public ulong CustomersCount { get; }

	/// <summary>
	/// Company ID
	/// </summary>
	public uint Company { get; }

	/// <summary>
	/// Customer account code
	/// </summary>
	public string Code { get; set; }

	/// <summary>
	/// Description
	/// </summary>
	public string Description { get; set; }

	/// <summary>
	/// Phone
	/// </summary>
	public string Phone { get; set; }

	/// <summary>
	/// Address
	/// </summary>
	public string Address { get; set; }

	/// <summary>
	/// Email
	/// </summary>
	public string Email { get; set; }

	/// <summary>
	/// Reference
	/// Reference and CognitoUserPoolId are read-only here, so they can only come from the
	/// server.
	/// </summary>
	public string Reference { get; }

	/// <summary>
	/// Cognito user pool ID
	/// </summary>
	public string  CognitoUserPoolId { get; }

	/// <summary>
	/// Name
	/// </summary>
	public string Name { get; set; }
}
#endregion
