/*
 * Converts a device DTO into a Device, copying its scalar fields and rebuilding its variables and
 * its license with that license's users as public objects.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using SoldeRo.Dto;

namespace SoldeRo
{
    public partial class Device : IDevice
    {
        public Device(){}
        
        internal Device(DeviceDto device)
        {
            Id = device.Id;
            // Variables are optional: when the DTO has none, DeviceVariables stays null rather
            // than an empty array.
            if (device.DeviceVariables != null)
            {
                var dVariables = new List<DeviceVariable>();
                foreach (var elem in device.DeviceVariables)
                {
                    // Copies the same five fields that DeviceService uses when it builds
                    // DeviceVariable objects.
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
            // the DTO must carry both.
            this.License = new DeviceLicense
            {
                ID = device.License.Id,
                LicenseKey = device.License.LicenseKey
            };
            // An empty user list yields an empty array, so License.LicenseUsers is never left null
            // here.
            var lUsers = new List<LicenseUser>();
            foreach (var elem in device.License.LicenseUsers)
            {
                lUsers.Add(new LicenseUser(elem));
            }
            License.LicenseUsers = lUsers.ToArray();
        }
    }
}
