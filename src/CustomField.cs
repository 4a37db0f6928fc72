using System;
using System.Runtime.InteropServices;
using SoldeRo.Dto;

namespace SoldeRo
{
    #region COM-Visible Custom field

    /// <summary>
    /// Represents custom field
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("908BA7E8-008C-4ED1-8F97-AD2D8BD0D37E")]
    [Serializable]
    public class CustomField : ICustomField
    {
        public CustomField()
        {
        }

        /// <summary>
        /// Expects CustomField in the reply to be present, because name, type and description are
        /// read from it.
        /// </summary>
        internal CustomField(LicenseCustomFieldResponseDto customField)
        {
            Id = customField.Id;
            Name = customField.CustomField.Name;
            Value = customField.Value;
            DataType = customField.CustomField.DataType;
            Description = customField.CustomField.Description;
        }

        /// <summary>
        /// Id and Description stay at their defaults because this source does not carry them.
        /// </summary>
        internal CustomField(CustomFieldDto customField)
        {
            Name = customField.Name;
            Value = customField.Value;
            DataType = customField.ValueType;
        }

        /// <summary>
        /// The name assigned to the custom field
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
}
