namespace SoldeRo;

using System;
using System.Runtime.InteropServices;

#region COM-Visible Custom field

/// <summary>
/// Represents custom field
/// </summary>
[Guid("A9D031C5-E976-3D0D-A4A0-649EF16AE80C")]
[ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
[Serializable]
public class CustomField : ICustomField
{
	/// <summary>
	/// Is used for getting or setting the name assigned to the custom field
	/// </summary>
	public string Name { get; }

	/// <summary>
	/// The value for the custom field
	/// </summary>
	public string Value { get; }

	/// <summary>
	/// Custom field ID
	/// </summary>
	public uint Id { get; }

	/// <summary>
	/// Custom field data type
	/// </summary>
	public string DataType { get; }

	/// <summary>
	/// Custom field description
	/// </summary>
	public string Description { get; }
}
#endregion
