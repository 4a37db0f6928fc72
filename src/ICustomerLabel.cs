using System;
using System.Runtime.InteropServices;

namespace SoldeRo
{
    /// <summary>
    /// Customer label interface.
    /// </summary>
    [Guid("B6447F7F-0AB1-4C33-87DD-F58B6B0F3715")]
    public interface ICustomerLabel
    {
        /// <summary>
        /// Customer ID.
        /// </summary>
        uint ID { get; }

        /// <summary>
        /// Label ID.
        /// </summary>
        uint LabelId { get; }

        /// <summary>
        /// Name.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Color.
        /// </summary>
        string Color { get; set; }

        /// <summary>
        /// Company.
        /// </summary>
        System.Nullable<uint> Company { get; }

    }
}
