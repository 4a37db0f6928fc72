using System;
using SoldeRo.Dto;
using SoldeRo.Http;
using System.Net;
using System.Runtime.InteropServices;

namespace SoldeRo
{
    /// <summary>
    /// Device service interface.
    /// </summary>
    [Guid("717CB997-7FC8-47C9-BD93-90F7E412E2EC")]
    public interface IDeviceService : IService
    {
        /// <summary>
        /// Lists devices.
        /// </summary>
        /// <param name="dto">Filter request DTO.</param>
        /// <param name="count">[OUT] Total count.</param>
        /// <returns>List of devices.</returns>
        /// <exception cref="SoldeRoException">SoldeRoException, exception.LastLsResult property contains SoldeRo.LsResult.Unauthorized result.</exception>
        /// <exception cref="ArgumentNullException">ArgumentNullException, when passed dto is null.</exception>
        /// <exception cref="WebException">WebException, represents errors that occur while sending requests to the SoldeRo API.</exception>
        Device[] ListDevices(ListDevicesRequestDto dto, out uint count);

        /// <summary>
        /// Resets device activations and deletes all existing device variable.
        /// </summary>
        /// <param name="deviceId">Device ID.</param>
        /// <returns>Server response.</returns>
        /// <exception cref="SoldeRoException">SoldeRoException, exception.LastLsResult property contains SoldeRo.LsResult.Unauthorized result.</exception>
        /// <exception cref="WebException">WebException, represents errors that occur while sending requests to the SoldeRo API.</exception>
        string ResetDevice(ulong deviceId);

        /// <summary>
        /// Blacklists (deactivates) device at an indefinite point in time.
        /// </summary>
        /// <param name="deviceId">Device ID.</param>
        /// <returns>Server response.</returns>
        /// <exception cref="SoldeRoException">SoldeRoException, exception.LastLsResult property contains SoldeRo.LsResult.Unauthorized result.</exception>
        /// <exception cref="WebException">WebException, represents errors that occur while sending requests to the SoldeRo API.</exception>
        string BlacklistDevice(ulong deviceId);

        /// <summary>
        /// Borrows a license for a device. 
        /// </summary>
        /// <param name="deviceId">Device ID.</param>
        /// <param name="borrowUntil">End date of borrowing.</param>
        /// <exception cref="SoldeRoException">SoldeRoException, exception.LastLsResult property contains SoldeRo.LsResult.Unauthorized result.</exception>
        /// <exception cref="WebException">WebException, represents errors that occur while sending requests to the SoldeRo API.</exception>
        /// <returns>New device validity period.</returns>
        DateTime BorrowDevice(ulong deviceId, DateTime? borrowUntil);

        /// <summary>
        /// Lists variables.
        /// </summary>
        /// <param name="dto">Filter request DTO.</param>
        /// <param name="count">[OUT] Total count.</param>
        /// <returns>List of variables.</returns>
        /// <exception cref="SoldeRoException">SoldeRoException, exception.LastLsResult property contains SoldeRo.LsResult.Unauthorized result.</exception>
        /// <exception cref="ArgumentNullException">ArgumentNullException, when passed dto is null.</exception>
        /// <exception cref="WebException">WebException, represents errors that occur while sending requests to the SoldeRo API.</exception>
        DeviceVariable[] ListDeviceVariables(ListDeviceVariablesRequestDto dto, out uint count);
        
        /// <summary>
        /// Creates a device variable.
        /// </summary>
        /// <param name="dto">Device variable DTO.</param>
        /// <returns>Created device variable.</returns>
        /// <exception cref="SoldeRoException">SoldeRoException, exception.LastLsResult property contains SoldeRo.LsResult.Unauthorized result.</exception>
        /// <exception cref="ArgumentNullException">ArgumentNullException, when passed dto is null.</exception>
        /// <exception cref="WebException">WebException, represents errors that occur while sending requests to the SoldeRo API.</exception>
        DeviceVariable CreateDeviceVariable(CreateDeviceVariableDto dto);
        
        /// <summary>
        /// Updates a device variable.
        /// </summary>
        /// <param name="dto">Device variable DTO.</param>
        /// <param name="variableId">Device variable ID.</param>
        /// <returns>Updated device variable.</returns>
        /// <exception cref="SoldeRoException">SoldeRoException, exception.LastLsResult property contains SoldeRo.LsResult.Unauthorized result.</exception>
        /// <exception cref="ArgumentNullException">ArgumentNullException, when passed dto is null.</exception>
        /// <exception cref="WebException">WebException, represents errors that occur while sending requests to the SoldeRo API.</exception>
        DeviceVariable UpdateDeviceVariable(CreateDeviceVariableDto dto, uint variableId);
        
        /// <summary>
        /// Deletes a device variable.
        /// </summary>
        /// <param name="variableId">Device variable Id.</param>
        /// <returns>Server response.</returns>
        /// <exception cref="SoldeRoException">SoldeRoException, exception.LastLsResult property contains SoldeRo.LsResult.Unauthorized result.</exception>
        /// <exception cref="WebException">WebException, represents errors that occur while sending requests to the SoldeRo API.</exception>
        string DeleteDeviceVariable(uint variableId);
    }
}
