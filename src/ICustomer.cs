using System;
using System.Runtime.InteropServices;

namespace SoldeRo
{
    /// <summary>
    /// Customer interface.
    /// Fixed COM GUID. Counts, ids and labels are read-only; contact details are settable.
    /// </summary>
    [Guid("C912299C-BFE2-4505-885F-003EFB031FD8")]
    public interface ICustomer
    {
        /// <summary>
        /// Customer ID.
        /// </summary>
        ulong ID { get; }
        /// <summary>
        /// E-mail.
        /// </summary>
        string Email { get; set; }

        /// <summary>
        /// First name.
        /// </summary>
        string FirstName { get; set; }

        /// <summary>
        /// Last name.
        /// </summary>
        string LastName { get; set; }

        /// <summary>
        /// Company name.
        /// </summary>
        string CompanyName { get; set; }

        /// <summary>
        /// Phone.
        /// </summary>
        string Phone { get; set; }

        /// <summary>
        /// Reference.
        /// </summary>
        string Reference { get; set; }

        /// <summary>
        /// Address.
        /// </summary>
        string Address { get; set; }

        /// <summary>
        /// Postcode.
        /// </summary>
        string Postcode { get; set; }

        /// <summary>
        /// City.
        /// </summary>
        string City { get; set; }

        /// <summary>
        /// Country code in ISO 3166-1 alpha-2.
        /// </summary>
        string Country { get; set; }

        /// <summary>
        /// State.
        /// </summary>
        string State { get; set; }

        /// <summary>
        /// Assigned customer labels.
        /// </summary>
        CustomerLabel[] Labels { get; }

        /// <summary>
        /// Assigned customer label names.
        /// Label names combined into one string, alongside the separate Labels and LabelIds.
        /// </summary>
        string AllLabelNames { get; }

        /// <summary>
        /// Number of orders related to this customer.
        /// </summary>
        uint TotalOrders { get; }

        /// <summary>
        /// Number of licenses owned by this customer.
        /// </summary>
        uint TotalLicenses { get; }

        /// <summary>
        /// Reference to SoldeRo.Utils.Company
        /// </summary>
        uint Company { get; }

        /// <summary>
        /// Database ID of the related LicenseUser object.
        /// </summary>
        uint LicenseUserID { get; }

        /// <summary>
        /// List of label IDs.
        /// </summary>
        uint[] LabelIds { get; }

        /// <summary>
        /// Metadata.
        /// </summary>
        string Metadata { get; set; }

    }
}
