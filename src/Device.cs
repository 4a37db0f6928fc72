namespace SoldeRo;

using System;
using System.Runtime.InteropServices;

#region COM-Visible Device

/// <summary>
/// Represents device
/// </summary>
[Guid("7FFC7B41-E186-44E9-8513-527D6E35EB08")]
[ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
[Serializable]
public partial class Device : IDevice
{
	/// <summary>
	/// Device ID
	/// </summary>
	public ulong Id { get; }

	/// <summary>
	/// Device variables
	/// </summary>
	public DeviceVariable[] DeviceVariables { get; }

	/// <summary>
	/// The time the device was created
	/// </summary>
	public DateTime CreatedAt { get; }

	/// <summary>
	/// The last update date of the device
	/// </summary>
	public DateTime UpdatedAt { get; }

	/// <summary>
	/// The device hardware ID
	/// </summary>
	public string HardwareId { get; }

	/// <summary>
	/// The activation date & time on this device. The format used is: yyyy-MM-dd’T’HH:mm:ssz
	/// </summary>
	public DateTime TimeActivated { get; }

	/// <summary>
	/// The deactivation date
	/// </summary>
	public DateTime TimeDeactivated { get; }

	/// <summary>
	/// The date when the License expires (leave empty or set to 1970-01-01T00:00Z for no maintenance expiration)
	/// </summary>
	public DateTime ValidityPeriod { get; }

	/// <summary>
	/// Is the device active
	/// </summary>
	public bool DeviceActive { get; }

	/// <summary>
	/// The device type. The possible values are: 'COMPUTER', 'MOBILE DEVICE', 'SMARTPHONE', 'TABLET', 'TELEVISION', 'CONSOLE', 'SMARTWATCH', 'UNKNOWN'
	/// </summary>
	public string Type { get; }

	/// <summary>
	/// The operating system
	/// </summary>
	public string OS { get; }

	/// <summary>
	/// The SDK build version
	/// </summary>
	public string SdkBuildVersion { get; }

	/// <summary>
	/// Is used for getting the time of the last reported activity
	/// </summary>
	public DateTime LastCheck { get; }

	/// <summary>
	/// Is used for getting the device application version
	/// </summary>
	public string AppVer { get; }

	/// <summary>
	/// Is used for getting a device host name
	/// </summary>
	public string Hostname { get; }

	/// <summary>
	/// Is used for getting an IP address of the device
	/// </summary>
	public string Ip { get; }

	/// <summary>
	/// Is used for getting an external IP address of the device
	/// </summary>
	public string ExternalIp { get; }

	/// <summary>
	/// Is used for getting the device MAC address
	/// </summary>
	public string MacAddress { get; }

	/// <summary>
	/// Is used for determining if the device is a virtual environment
	/// </summary>
	public bool IsVm { get; }

	/// <summary>
	/// Is used for getting information about the virtual environment
	/// </summary>
	public string VmInfo { get; }

	/// <summary>
	/// Is used for getting a time the floating device connected to the floating license server
	/// </summary>
	public DateTime FloatingLastSeen { get; }

	/// <summary>
	/// Is used for getting or setting a flag that indicates whether the floating device is connected to the floating license server or not
	/// </summary>
	public bool FloatingInUse { get; }

	/// <summary>
	/// Is used for determining if the bluelisted device is blacklisted
	/// </summary>
	public bool Blacklisted { get; }

	/// <summary>
	/// Is used for getting or setting License
	/// </summary>
	public DeviceLicense License { get; }
}
#endregion
