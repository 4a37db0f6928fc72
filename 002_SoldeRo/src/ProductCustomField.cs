using System;
using System.Runtime.InteropServices;
using SoldeRo.Dto;

namespace SoldeRo
{
    /// <summary>
    /// Product Custom Field
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("081CD8D0-E410-4B8B-895B-47BFA15C2DBF")]
    [Serializable]
    public class ProductCustomField : IProductCustomField
    {
        /// <summary>
        /// All properties are getter-only, so an instance made this way keeps default values (0 and
        /// null) for good.
        /// </summary>
        public ProductCustomField()
        {
        }
        /// <summary>
        /// Construct a Product Custom Field object
        /// </summary>
        /// <param name="field"></param>
        internal ProductCustomField(ProductCustomFieldDto field)
        {
            Id = field.Id;
            Name = field.Name;
            Product = field.Product;
            DefaultValue = field.DefaultValue;
            Description = field.Description;
            DataType = field.DataType;
        }
        /// <summary>
        /// ID
        /// </summary>
        public uint Id { get; }
        /// <summary>
        /// Default value of the field
        /// </summary>
        public string DefaultValue { get; }
        /// <summary>
        /// Product ID of the field
        /// </summary>
        public ulong Product { get; }
        /// <summary>
        /// Name of the field
        /// </summary>
        public string Name { get; }
        /// <summary>
        /// Description of the field
        /// </summary>
        public string Description { get; }
        /// <summary>
        /// Data type of the field
        /// </summary>
        public string DataType { get; }
    }
}
