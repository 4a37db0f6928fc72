using System;
using System.Runtime.InteropServices;
using SoldeRo.Dto;

namespace SoldeRo
{
    /// <summary>
    /// Product Custom Field
    /// </summary>
    public partial class ProductCustomField : IProductCustomField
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
    }
}
