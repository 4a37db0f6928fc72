using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using SoldeRo.Dto;

namespace SoldeRo
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("D6EED0F6-1E63-404D-98D7-9BD7E9ED01E6")]
    [Serializable]
    public class Device : IDevice
    {
        public Device(){}
        
        /// <summary>
        /// Copies a device reply, including its variables and license.
        /// </summary>
        internal Device(DeviceDto device)
        {
            Id = device.Id;
            // DeviceVariables stays null when the reply has none.
            if (device.DeviceVariables != null)
            {
                var dVariables = new List<DeviceVariable>();
                foreach (var elem in device.DeviceVariables)
                {
                    dVariables.Add(new DeviceVariable
                    {
                        ID = elem.Id,
                        CreatedAt = elem.CreatedAt,
                        Device = elem.Device,
                        Variable = elem.Variable,
                        Value = elem.Value
                    });
                }

                DeviceVariables = dVariables.ToArray();
            }
            CreatedAt = device.CreatedAt;
            UpdatedAt = device.UpdatedAt;
            HardwareId = device.HardwareId;
            TimeActivated = device.TimeActivated;
            TimeDeactivated = device.TimeDeactivated;
            ValidityPeriod = device.ValidityPeriod;
            DeviceActive = device.DeviceActive;
            Type = device.Type;
            OS = device.OS;
            SdkBuildVersion = device.SdkBuildVersion;
            LastCheck = device.LastCheck;
            AppVer = device.AppVer;
            Hostname = device.Hostname;
            Ip = device.Ip;
            ExternalIp = device.ExternalIp;
            MacAddress = device.MacAddress;
            IsVm = device.IsVm;
            VmInfo = device.VmInfo;
            FloatingLastSeen = device.FloatingLastSeen;
            FloatingInUse = device.FloatingInUse;
            Blacklisted = device.Blacklisted;
            // Unlike the variables, the license and its users are read without a null check, so
            // the reply must contain both.
            this.License = new DeviceLicense
            {
                ID = device.License.Id,
                LicenseKey = device.License.LicenseKey
            };
            var lUsers = new List<LicenseUser>();
            foreach (var elem in device.License.LicenseUsers)
            {
                lUsers.Add(new LicenseUser(elem));
            }
            License.LicenseUsers = lUsers.ToArray();
        }

        public ulong Id { get; }

        public DeviceVariable[] DeviceVariables { get; }

        public DateTime CreatedAt { get; }

        public DateTime UpdatedAt { get; }

        public string HardwareId { get; }

        public DateTime TimeActivated { get; }

        public DateTime TimeDeactivated { get; }

        public DateTime ValidityPeriod { get; }

        public bool DeviceActive { get; }

        public string Type { get; }

        public string OS { get; }

        public string SdkBuildVersion { get; }

        public DateTime LastCheck { get; }

        public string AppVer { get; }

        public string Hostname { get; }

        public string Ip { get; }

        public string ExternalIp { get; }

        public string MacAddress { get; }

        public bool IsVm { get; }

        public string VmInfo { get; }

        public DateTime FloatingLastSeen { get; }

        public bool FloatingInUse { get; }

        public bool Blacklisted { get; }

        public DeviceLicense License { get; }
    }
}
