namespace SoldeRo;

using System;
using System.Runtime.InteropServices;

#region COM-Visible Activation History

/// <summary>
/// Represents activation history record
/// </summary>
[Guid("61C79522-D1AF-44F3-BBBC-619D5F46B84D")]
[ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
[Serializable]
public class ActivationHistory : IActivationHistory
{
	/// <summary>
	/// Unique ID
	/// </summary>
	public ulong Id { get; }

	/// <summary>
	/// Action type
	/// </summary>
	public string Action { get; }

	/// <summary>
	/// Log creation time
	/// </summary>
	public DateTime Time { get; }

	/// <summary>
	/// License IID
	/// </summary>
	public ulong License { get; }

	/// <summary>
	/// Device information
	/// </summary>
	public Device Device { get; }
}

#endregion
