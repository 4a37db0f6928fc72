namespace SoldeRo;

using System;
using System.Runtime.InteropServices;

#region COM-Visible Device license

/// <summary>
/// Represents device license
/// </summary>
[Guid("F7917FF4-D6FF-4B68-A0A0-ED4F58676FE8")]
[ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
[Serializable]
public partial class DeviceLicense : IDeviceLicense
{

	/// <summary>
	/// Is used for getting or setting the object identifier
	/// </summary>
	public ulong ID { get; set; }

	/// <summary>
	/// Is used for getting or setting a license key
	/// </summary>

	public string LicenseKey { get; set; }

	/// <summary>
	/// Is used for getting or setting the license users
	/// </summary>

	public LicenseUser[] LicenseUsers { get; set; }

}
#endregion
