namespace SoldeRo;

using System;
using System.Runtime.InteropServices;


#region COM-Visible Customer label

/// <summary>
/// Represents label assigned to a customer 
/// </summary>
[Guid("B6447F7F-0AB1-4C33-87DD-F58B6B0F3715")]
[ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
[Serializable]
public partial class CustomerLabel : ICustomerLabel
{
	/// <summary>
	/// Label name
	/// </summary>
	public string Name { get; set; }

	/// <summary>
	/// Customer ID
	/// </summary>
	public uint ID { get; }

	/// <summary>
	/// Label ID
	/// </summary>
	public uint LabelId { get; }

	/// <summary>
	/// Label color
	/// </summary>
	public string Color { get; set; }

	/// <summary>
	/// Company ID
	/// </summary>
	public uint? Company { get; }
}
#endregion
