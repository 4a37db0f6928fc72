namespace SoldeRo;

using System;
using System.Runtime.InteropServices;

#region COM-Visible Device variable

/// <summary>
/// Represents device variable
/// </summary>
[Guid("90C36DA6-B31B-489B-ADC7-3853BF84AFEB")]
[ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
[Serializable]
public partial class DeviceVariable : IDeviceVariable
{
	/// <summary>
	/// Gets or sets the device variable ID
	/// </summary>
	public uint ID { get; set; }

	/// <summary>
	/// Gets or sets the creation date
	/// </summary>
	public DateTime CreatedAt { get; set; }

	/// <summary>
	/// Gets or sets the device variable name
	/// </summary>
	public string Variable { get; set; }

	/// <summary>
	/// Gets or sets the device variable value
	/// </summary>
	public string Value { get; set; }

	/// <summary>
	/// Gets or sets the device ID
	/// </summary>
	public ulong Device { get; set; }
}
#endregion
