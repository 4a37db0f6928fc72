namespace SoldeRo;

using System;
using System.Runtime.InteropServices;


#region COM-Visible Customer label

/// <summary>
/// Represents label assigned to a customer 
/// </summary>
[Guid("B079576C-0DC8-4645-892B-0D62D9AEDD3A")]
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
