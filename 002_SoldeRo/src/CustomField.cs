using System;
using System.Runtime.InteropServices;
using SoldeRo.Dto;

namespace SoldeRo
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("A9D031C5-E976-3D0D-A4A0-649EF16AE80C")]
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

        public string Name { get; }
        public string Value { get; }
        public uint Id { get; }

        public string DataType { get; }

        public string Description { get; }
    }
}
