/*
 * Builds a create request from an existing product custom field, copying its product, name,
 * description, default value and type, for example to recreate or duplicate the field.
 */
using System.Runtime.Serialization;

namespace SoldeRo
{
    public partial class CreateProductCustomFieldDto
    {
        public CreateProductCustomFieldDto()
        {
        }

        public CreateProductCustomFieldDto(ProductCustomField field)
        {
            DefaultValue = field.DefaultValue;
            Product = field.Product;
            Name = field.Name;
            Description = field.Description;
            // The field's DataType maps to the request's ValueType.
            ValueType = field.DataType;
        }
    }
}
