namespace SoldeRo;

using System;
using System.Runtime.InteropServices;
using System.Text.Json;
using SoldeRo.Http;
using System.Net;
using System.Runtime.Serialization.Json;

#region COM-Visible Device Service

/// <summary>
/// Management service for devices
/// </summary>
[Guid("131D87BF-B820-4213-8AD4-631FACB51937")]
[ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
[Serializable]
public class DeviceService : BaseService, IDeviceService
{
	/// <summary>
	/// Retrieves list of devices
	/// </summary>
	/// <param name="dto"> ListDevicesRequestDto </param>
	/// <param name="count"> out argument, total number of devices </param>
	public Device[] ListDevices(ListDevicesRequestDto dto, out uint Count)
	{
		if (!IsInitialized())
		{
			throw new SoldeRoException("The service is not initialized!", MessageCode.NOT_INITIALIZED);
		}

		try
		{
			string responseString = Call("list_devices", dto);

			Service.Device[] result = JsonSerializer.Deserialize<Service.Device[]>(responseString);
			Count = result.GetListCount();
			Device[] x = new Device[Count];
			for (int i = 0; i < Count; i++)
				x[i] = Device.Wrap(result[i]);
			return x;
		}
		catch (SoldeRoException exception)
		{
			throw exception;
		}
		catch (Exception exception2)
		{
			throw new SoldeRoException(exception2);
		}
	}

	/// <summary>
	/// Retrieves list of device variables
	/// </summary>
	/// <param name="dto"> ListDeviceVariablesRequestDto </param>
	/// <param name="count"> out argument, total number of variables </param>
	public DeviceVariable[] ListDeviceVariables(ListDeviceVariablesRequestDto dto, out uint count)
	{
		if (!IsInitialized())
		{
			throw new SoldeRoException("The service is not initialized!", MessageCode.NOT_INITIALIZED);
		}

		try
		{
			string responseString = Call("list_device_variables", dto);

			Service.DeviceVariable[] result = JsonSerializer.Deserialize<Service.DeviceVariable[]>(responseString);
			count = result.GetListCount();
			DeviceVariable[] array = new DeviceVariable[count];
			for (int i = 0; i < count; i++)
				array[i] = DeviceVariable.Wrap(result[i]);
			return array;
		}
		catch (SoldeRoException exception)
		{
			throw exception;
		}
		catch (Exception exception2)
		{
			throw new SoldeRoException(exception2);
		}
	}

	/// <summary>
	/// Reset device
	/// </summary>
	/// <param name="deviceId"> Device ID </param>
	public string ResetDevice(ulong deviceId)
	{
		if (!IsInitialized())
		{
			throw new SoldeRoException("The service is not initialized!", MessageCode.NOT_INITIALIZED);
		}

		try
		{
			// Reset, borrow and blacklist send the device ID wrapped in the same ID object.
			string responseString = Call("reset_device", new Service.DeviceID() { id = deviceId });
			return MessageFromResult(responseString);
		}
		catch (SoldeRoException exception)
		{
			throw exception;
		}
		catch (Exception exception2)
		{
			throw new SoldeRoException(exception2);
		}
	}

	/// <summary>
	/// Borrow device
	/// </summary>
	/// <param name="deviceId"> Device ID </param>
	/// <param name="borrowUntil"> Borrow exact time in UTC </param>
	public DateTime BorrowDevice(ulong deviceId, DateTime? borrowUntil = null)
	{
		if (!IsInitialized())
		{
			throw new SoldeRoException("The service is not initialized!", MessageCode.NOT_INITIALIZED);
		}
		try
		{
			string responseString;
			// When borrowUntil is null the server picks the end time; only a value given here is
			// sent as borrow_until.
			if (borrowUntil.HasValue)
			{
				responseString = Call("borrow_device", new
				{
					id = deviceId,
					borrow_until = borrowUntil.Value
				});
			}
			else
			{
				Service.DeviceID tmp = new Service.DeviceID { id = deviceId };
				responseString = Call("borrow_device", tmp);
			}
			// The response is parsed as a date with the current culture; text that does not parse
			// ends up as a wrapped SoldeRoException.
			return Convert.ToDateTime(responseString);
		}
		catch (SoldeRoException exception)
		{
			throw exception;
		}
		catch (Exception exception2)
		{
			throw new SoldeRoException(exception2);
		}
	}

	/// <summary>
	/// Blacklist device
	/// </summary>
	/// <param name="deviceId"> Device ID </param>
	public string BlacklistDevice(ulong deviceId)
	{
		if (!IsInitialized())
		{
			throw new SoldeRoException("The service is not initialized!", MessageCode.NOT_INITIALIZED);
		}
		try
		{
			string responseString = Call("blacklist_device", new Service.DeviceID() { id = deviceId });
			return MessageFromResult(responseString);
		}
		catch (SoldeRoException exception)
		{
			throw exception;
		}
		catch (Exception exception2)
		{
			throw new SoldeRoException(exception2);
		}
	}

	/// <summary>
	/// Create device variable
	/// </summary>
	/// <param name="dto"> CreateDeviceVariableDto </param>
	public DeviceVariable CreateDeviceVariable(CreateDeviceVariableDto dto)
	{
		if (!IsInitialized())
		{
			throw new SoldeRoException("The service is not initialized!", MessageCode.NOT_INITIALIZED);
		}
		try
		{
			HttpResult(dto, "create_device_variable", out HttpStatusCode code);
			// Creation succeeds only on 201 Created; update and delete expect 200 OK instead.
			if (code != HttpStatusCode.Created)
			{
				Check(Service.MessageCode.UNABLE_TO_CREATE_DEVICE_VARIABLE);
			}
			// The result is built from the OK message JSON instead of the HTTP response body.
			return DeviceVariable.Wrap(JsonSerializer.Deserialize<Service.DeviceVariable>(Json(Service.MessageCode.OK)));
		}
		catch (SoldeRoException exception)
		{
			throw exception;
		}
		catch (Exception exception2)
		{
			throw new SoldeRoException(exception2);
		}
	}

	/// <summary>
	/// Update device variable
	/// </summary>
	/// <param name="dto"> CreateDeviceVariableDto </param>
	/// <param name="variableId"> Variable ID </param>
	public DeviceVariable UpdateDeviceVariable(CreateDeviceVariableDto dto, uint variableId)
	{
		if (!IsInitialized())
		{
			throw new SoldeRoException("The service is not initialized!", MessageCode.NOT_INITIALIZED);
		}
		try
		{
			// This overload passes the variable ID separately from the dto.
			HttpResult(dto, variableId, "update_device_variable", out HttpStatusCode code);
			if (code != HttpStatusCode.OK)
			{
				Check(Service.MessageCode.UNABLE_TO_UPDATE_DEVICE_VARIABLE);
			}
			return DeviceVariable.Wrap(JsonSerializer.Deserialize<Service.DeviceVariable>(Json(Service.MessageCode.OK)));
		}
		catch (SoldeRoException exception)
		{
			throw exception;
		}
		catch (Exception exception2)
		{
			throw new SoldeRoException(exception2);
		}
	}

	/// <summary>
	/// Delete device variable
	/// </summary>
	/// <param name="variableId"> Device variable ID </param>
	public string DeleteDeviceVariable(uint variableId)
	{
		if (!IsInitialized())
		{
			throw new SoldeRoException("The service is not initialized!", MessageCode.NOT_INITIALIZED);
		}
		try
		{
			HttpResult(variableId, "delete_device_variable", out HttpStatusCode code);
			if (code != HttpStatusCode.OK)
			{
				Check(Service.MessageCode.UNABLE_TO_DELETE_DEVICE_VARIABLE);
			}
			// On success the returned text comes from the OK message code, not from the server's
			// reply.
			return MessageFromResult(Json(Service.MessageCode.OK));
		}
		catch (SoldeRoException exception)
		{
			throw exception;
		}
		catch (Exception exception2)
		{
			throw new SoldeRoException(exception2);
		}
	}
}
#endregion
