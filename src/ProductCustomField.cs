using System;
using System.Runtime.InteropServices;

namespace SoldeRo
{
    /// <summary>
    /// A custom field defined on a product. The field's data type is given as a string in DataType,
    /// not as an enum, so any value the service sends is passed through unchanged.
    /// </summary>
    [ComVisible(true)]
    [Guid("081CD8D0-E410-4B8B-895B-47BFA15C2DBF")]
    [ClassInterface(ClassInterfaceType.None)]
    [Serializable]
    public partial class ProductCustomField : IProductCustomField
    {
        /// <summary>
        /// ID
        /// Unique id assigned by SoldeRo.
        /// </summary>
        public uint Id { get; }
        /// <summary>
        /// Default value of the field
        /// Value used for the field when no value is given, kept as a string whatever DataType
        /// says.
        /// </summary>
        public string DefaultValue { get; }
        /// <summary>
        /// Product ID of the field
        /// Product ID to which this product custom field belongs to.
        /// </summary>
        public ulong Product { get; }
        /// <summary>
        /// Name of the field
        /// Product custom field name as string.
        /// </summary>
        public string Name { get; }
        /// <summary>
        /// Description of the field
        /// Description of the field as string.
        /// </summary>
        public string Description { get; }
        /// <summary>
        /// Data type of the field
        /// Custom field data type. Possible values are:
        /// "string", "int" and "date".
        /// </summary>
        public string DataType { get; }
    }
}
