using SoldeRo.Dto;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace SoldeRo
{
    #region COM-Visible Device Service

    /// <summary>
    /// Management service for devices
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("B84E6092-5A24-4B75-8BF2-33C01207CE15")]
    [Serializable]
    public class DeviceService : BaseService, IDeviceService
    {
        /// <summary>
        /// Retrieves list of devices
        /// Null when Count is 0; the items come from the reply even if Count differs from how many
        /// there are.
        /// </summary>
        /// <param name="dto"> ListDevicesRequestDto </param>
        /// <param name="count"> out argument, total number of devices </param>
        public Device[] ListDevices(ListDevicesRequestDto dto, out uint Count)
        {
            var ret = _managementService.ListDevices(dto, out Count);

            if (Count > 0)
            {
                var devices = new List<Device>();
                foreach (var deviceDto in ret)
                {
                    devices.Add(new Device(deviceDto));
                }

                return devices.ToArray();
            }

            return null;
        }

        /// <summary>
        /// Retrieves list of device variables
        /// Copies the same fields as Device does for its variables; null when count is 0.
        /// </summary>
        /// <param name="dto"> ListDeviceVariablesRequestDto </param>
        /// <param name="count"> out argument, total number of variables </param>
        public DeviceVariable[] ListDeviceVariables(ListDeviceVariablesRequestDto dto, out uint count)
        {
            var ret = _managementService.ListDeviceVariables(dto, out count);

            if (count > 0)
            {
                var variables = new List<DeviceVariable>();
                foreach (var dVarDto in ret)
                {
                    variables.Add(new DeviceVariable
                    {
                        ID = dVarDto.Id,
                        CreatedAt = dVarDto.CreatedAt,
                        Device = dVarDto.Device,
                        Variable = dVarDto.Variable,
                        Value = dVarDto.Value
                    });
                }

                return variables.ToArray();
            }

            return null;
        }

        /// <summary>
        /// Reset device
        /// </summary>
        /// <param name="deviceId"> Device ID </param>
        public string ResetDevice(ulong deviceId)
        {
            return _managementService.ResetDevice(deviceId);
        }

        /// <summary>
        /// Borrow device
        /// A null borrowUntil is passed through as is; the return value is the date the service
        /// reports.
        /// </summary>
        /// <param name="deviceId"> Device ID </param>
        /// <param name="borrowUntil"> Borrow exact time in UTC </param>
        public System.DateTime BorrowDevice(ulong deviceId, System.DateTime? borrowUntil = null)
        {
            return _managementService.BorrowDevice(deviceId, borrowUntil);
        }

        /// <summary>
        /// Blacklist device
        /// </summary>
        /// <param name="deviceId"> Device ID </param>
        public string BlacklistDevice(ulong deviceId)
        {
            return _managementService.BlacklistDevice(deviceId);
        }

        /// <summary>
        /// Create device variable
        /// Reads the reply without a null check, so an empty reply fails here.
        /// </summary>
        /// <param name="dto"> CreateDeviceVariableDto </param>
        public DeviceVariable CreateDeviceVariable(CreateDeviceVariableDto dto)
        {
            var dVariableDto = _managementService.CreateDeviceVariable(dto);

            return new DeviceVariable
            {
                ID = dVariableDto.Id,
                CreatedAt = dVariableDto.CreatedAt,
                Device = dVariableDto.Device,
                Variable = dVariableDto.Variable,
                Value = dVariableDto.Value
            };
        }

        /// <summary>
        /// Update device variable
        /// variableId picks the variable to change, and the DTO carries the new content.
        /// </summary>
        /// <param name="dto"> CreateDeviceVariableDto </param>
        /// <param name="variableId"> Variable ID </param>
        public DeviceVariable UpdateDeviceVariable(CreateDeviceVariableDto dto, uint variableId)
        {
            var dVariableDto = _managementService.UpdateDeviceVariable(dto, variableId);

            return new DeviceVariable
            {
                ID = dVariableDto.Id,
                CreatedAt = dVariableDto.CreatedAt,
                Device = dVariableDto.Device,
                Variable = dVariableDto.Variable,
                Value = dVariableDto.Value
            };
        }

        /// <summary>
        /// Delete device variable
        /// </summary>
        /// <param name="variableId"> Device variable ID </param>
        public string DeleteDeviceVariable(uint variableId)
        {
            return _managementService.DeleteDeviceVariable(variableId);
        }
    }

    #endregion
}
