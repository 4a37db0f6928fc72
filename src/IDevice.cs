/*
 * Declares a read-only view of a device for COM clients, under a fixed GUID. It covers the
 * device's identity, timestamps, activation and validity state, host and network details, VM
 * detection and floating-seat status. It also exposes the license binding the device belongs to.
 */
using System.Runtime.InteropServices;

namespace SoldeRo
{
    /// <summary>
    /// Device interface.
    /// </summary>
    [Guid("5E0C0B6A-47F5-4CCF-8D16-6FB58CF168E1")]
    public interface IDevice
    {
        /// <summary>
        /// Device ID.
        /// </summary>
        ulong Id { get;  }

        /// <summary>
        /// Variables.
        /// </summary>
        DeviceVariable[] DeviceVariables { get; }

        /// <summary>
        /// Date of creation.
        /// </summary>
        System.DateTime CreatedAt { get;  }

        /// <summary>
        /// Date of update.
        /// </summary>
        System.DateTime UpdatedAt { get; }
        /// <summary>
        /// DateTime is a value type, so these times cannot be null; an unset time shows up as
        /// whatever value the implementation assigns.
        /// </summary>
        string HardwareId { get; }
        System.DateTime TimeActivated { get; }
        System.DateTime TimeDeactivated { get; }
        System.DateTime ValidityPeriod { get; }
        bool DeviceActive { get; }
        string Type { get; }
        string OS { get; }
        string SdkBuildVersion { get; }
        System.DateTime LastCheck { get; }
        string AppVer { get; }
        string Hostname { get; }
        string Ip { get; }
        string ExternalIp { get; }
        string MacAddress { get; }
        bool IsVm { get; }
        string VmInfo { get; }
        System.DateTime FloatingLastSeen { get; }
        bool FloatingInUse { get; }
        bool Blacklisted { get; }
        DeviceLicense License { get; }
    }
}
