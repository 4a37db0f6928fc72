using System;
using System.Runtime.InteropServices;
using SoldeRo.Dto;

namespace SoldeRo
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("B6447F7F-0AB1-4C33-87DD-F58B6B0F3715")]
    [Serializable]
    public class CustomerLabel : ICustomerLabel
    {
        public CustomerLabel()
        {
        }

        /// <summary>
        /// Only name and color are set; ID and LabelId stay 0 until the object comes from a server
        /// reply.
        /// </summary>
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
            // With no separate label id in the reply, the row id is used, so LabelId equals ID.
            LabelId = dto.LabelId ?? dto.Id;
            Company = dto.Company;
        }

        public string Name { get; set; }

        public uint ID { get; }

        public uint LabelId { get; }

        public string Color { get; set; }

        public uint? Company { get; }
    }
}
