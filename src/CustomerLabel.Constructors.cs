/*
 * Builds CustomerLabel objects, either from a name and color for a new label or from a label DTO
 * returned by the service.
 */
using System;
using System.Runtime.InteropServices;
using SoldeRo.Dto;

namespace SoldeRo
{
    public partial class CustomerLabel : ICustomerLabel
    {
        public CustomerLabel()
        {
        }

        public CustomerLabel(string name, string color)
        {
            Name = name;
            Color = color;
        }

        internal CustomerLabel(LabelDto dto)
        {
            Name = dto.Label;
            Color = dto.Color;
            ID = dto.Id;
            // On a label read from a customer, ID and LabelId can differ. When the DTO has no
            // LabelId, both take Id; for example, Id 7 with no LabelId gives ID 7 and LabelId 7.
            LabelId = dto.LabelId ?? dto.Id;
            Company = dto.Company;
        }
    }
}
