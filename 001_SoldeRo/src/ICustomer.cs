using System.Runtime.InteropServices;

namespace SoldeRo
{
    /// <summary>
    /// Fixed COM GUID. Counts, ids and labels are read-only; contact details are settable.
    /// </summary>
    [Guid("C912299C-BFE2-4505-885F-003EFB031FD8")]
    public interface ICustomer
    {
        ulong ID { get; }

        uint TotalOrders { get; }

        uint TotalLicenses { get; }

        CustomerLabel[] Labels { get; }

        string Email { get; set; }

        string FirstName { get; set; }

        string LastName { get; set; }

        string CompanyName { get; set; }

        string Phone { get; set; }

        string Reference { get; set; }

        string Address { get; set; }

        string Postcode { get; set; }

        string City { get; set; }

        string Country { get; set; }

        string State { get; set; }

        /// <summary>
        /// Label names combined into one string, alongside the separate Labels and LabelIds.
        /// </summary>
        string AllLabelNames { get; }

        uint Company { get; }

        uint LicenseUserID { get; }

        uint[] LabelIds { get; }

        string Metadata { get; set; }
    }
}
