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
	/// The configuration is stored even when the server is unreachable, but the initialized flag is
	/// set only if the probe succeeds.
	/// </summary>
	public void Initialize(ManagementConfiguration configuration)
	{
		Configuration._configuration = configuration;
		if (IsOnline())
		{
			Configuration._isInitialized = true;
		}
	}

	public bool IsInitialized()
	{
		return Configuration._isInitialized;
	}

	/// <summary>
	/// With the default argument a failed probe returns false instead of throwing; pass true to get
	/// the wrapped SoldeRoException.
	/// </summary>
	public bool IsOnline(bool throwExceptions = false)
	{
		try
		{
			CheckIsOnline();
		}
		catch (SoldeRoException)
		{
			if (throwExceptions)
			{
				throw;
			}
			return false;
		}
		return true;
	}
}
#endregion
