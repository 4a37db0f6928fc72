namespace SoldeRo;

using System;
using System.Runtime.InteropServices;

#region COM-Visible Management Services

/// <summary>
/// Base service
/// </summary>
[Guid("131D87BF-B820-4213-8AD4-631FACB51937")]
[ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
[Serializable]
public abstract partial class BaseService : IService
{
	/// <summary>
	/// Builds a configuration with the given key and the current extended options (defaults when
	/// the service has none yet), then re-initializes the service with it.
	/// </summary>
	public void SetManagementKey(string managementKey)
	{
		SetConfiguration(new ManagementConfigurationFactory().CreateConfiguration(managementKey, CopyExtendedOptions()));
	}

	/// <summary>
	/// Keeps the key and the other options, replaces the proxy and re-initializes the service.
	/// </summary>
	public void SetProxySettings(string user, string password, string proxyUri = null)
	{
		ManagementExtendedOptions options = CopyExtendedOptions();
		options.Proxy = new ManagementConfigurationFactory().CreateProxySettings(user, password, proxyUri);
		SetConfiguration(CreateConfiguration(options));
	}

	/// <summary>
	/// Keeps the key and the proxy, replaces the other options as CreateExtendedOptions builds them
	/// (a null serviceURL gives the built-in default address) and re-initializes the service.
	/// </summary>
	public void SetExtendedOptions(string logFilePath, bool enableLogging = false, int networkTimeout = Constants.DEFAULT_NETWORK_TIMEOUT_SECONDS, string serviceURL = null)
	{
		ManagementExtendedOptions options = new ManagementConfigurationFactory().CreateExtendedOptions(logFilePath, enableLogging, networkTimeout, serviceURL);
		options.Proxy = CopyExtendedOptions().Proxy;
		SetConfiguration(CreateConfiguration(options));
	}

	public void SetConfiguration(ManagementConfiguration managementConfiguration)
	{
		Initialize(managementConfiguration);
	}

	/// <summary>
	/// A copy of the extended options the service was initialized with, so a setter never changes a
	/// configuration that other services share.
	/// </summary>
	private ManagementExtendedOptions CopyExtendedOptions()
	{
		ManagementExtendedOptions current = _managementService?.Configuration.ExtendedOptions ?? new ManagementExtendedOptions();
		ManagementExtendedOptions options = new ManagementConfigurationFactory().CreateExtendedOptions(current.LogFilePath, current.EnableLogging, current.NetworkTimeout, current.ServiceURL);
		options.Proxy = current.Proxy;
		return options;
	}

	/// <summary>
	/// A new configuration with the current key; without a key the parameterless constructor is
	/// used, since the key constructor refuses an empty key.
	/// </summary>
	private ManagementConfiguration CreateConfiguration(ManagementExtendedOptions options)
	{
		string managementKey = _managementService?.Configuration.ApiKey;
		if (string.IsNullOrEmpty(managementKey))
		{
			return new ManagementConfiguration { ExtendedOptions = options };
		}
		return new ManagementConfigurationFactory().CreateConfiguration(managementKey, options);
	}
}
#endregion
