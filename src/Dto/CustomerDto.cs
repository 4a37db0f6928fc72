/*
 * Serializable customer record whose constructor flattens a Customer, copying each label into a
 * LabelDto and turning a LicenseUserID of 0 into null. Each member in this part has
 * EmitDefaultValue false, so zero numbers, null strings, null arrays and a null license user are
 * left out of the serialized output instead of being written as defaults.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SoldeRo.Dto
{
    [DataContract]
    internal partial class CustomerDto
    {
        /// <summary>
        /// Copies a customer into the request form, the reverse of Customer(CustomerDto); a
        /// LicenseUserID of 0 is sent as no license user.
        /// </summary>
        internal CustomerDto(Customer customer)
        {
            // An ID of 0 is left out of the output rather than written as 0.
            Id = customer.ID;
            TotalOrders = customer.TotalOrders;
            TotalLicenses = customer.TotalLicenses;
            // Labels stays null when the customer has none, so the labels field is omitted; an
            // empty collection still yields an empty array.
            if (customer.Labels != null)
            {
                var labels = new List<LabelDto>();
                foreach (var label in customer.Labels)
                {
                    // Name goes to the Label member; ID, LabelId, Color and Company keep their
                    // names.
                    labels.Add(new LabelDto
                    {
                        Id = label.ID,
                        LabelId = label.LabelId,
                        Label = label.Name,
                        Color = label.Color,
                        Company = label.Company
                    });
                }
                Labels = labels.ToArray();
            }
            Email = customer.Email;
            FirstName = customer.FirstName;
            LastName = customer.LastName;
            CompanyName = customer.CompanyName;
            Phone = customer.Phone;
            Reference = customer.Reference;
            Address = customer.Address;
            Postcode = customer.Postcode;
            City = customer.City;
            Country = customer.Country;
            State = customer.State;
            // AllLabelNames fills the single clabels_all string, apart from the clabels ID array
            // set below.
            ClabelsAll = customer.AllLabelNames;
            Company = customer.Company;
            // The cast makes both branches uint?; null keeps license_user out of the output.
            LicenseUser = customer.LicenseUserID == 0 ? (uint?)null : customer.LicenseUserID;
            Clabels = customer.LabelIds;
            // Metadata is written under the metadata_string name.
            Metadata = customer.Metadata;
        }

        [DataMember(Name = "id", IsRequired = false, EmitDefaultValue = false)] public ulong Id { get; set; }

        /// <summary>
        /// Order and license counts of 0 are not written.
        /// </summary>
        [DataMember(Name = "total_orders", IsRequired = false, EmitDefaultValue = false)]
        public uint TotalOrders { get; set; }

        [DataMember(Name = "total_licenses", IsRequired = false, EmitDefaultValue = false)]
        public uint TotalLicenses { get; set; }

        [DataMember(Name = "labels", IsRequired = false, EmitDefaultValue = false)]
        public LabelDto[] Labels { get; set; }

        [DataMember(Name = "email", IsRequired = false, EmitDefaultValue = false)]
        public string Email { get; set; }

        [DataMember(Name = "first_name", IsRequired = false, EmitDefaultValue = false)]
        public string FirstName { get; set; }

        [DataMember(Name = "last_name", IsRequired = false, EmitDefaultValue = false)]
        public string LastName { get; set; }

        [DataMember(Name = "company_name", IsRequired = false, EmitDefaultValue = false)]
        public string CompanyName { get; set; }

        [DataMember(Name = "phone", IsRequired = false, EmitDefaultValue = false)]
        public string Phone { get; set; }

        [DataMember(Name = "reference", IsRequired = false, EmitDefaultValue = false)]
        public string Reference { get; set; }

        [DataMember(Name = "address", IsRequired = false, EmitDefaultValue = false)]
        public string Address { get; set; }

        [DataMember(Name = "postcode", IsRequired = false, EmitDefaultValue = false)]
        public string Postcode { get; set; }

        [DataMember(Name = "city", IsRequired = false, EmitDefaultValue = false)]
        public string City { get; set; }

        [DataMember(Name = "country", IsRequired = false, EmitDefaultValue = false)]
        public string Country { get; set; }

        [DataMember(Name = "state", IsRequired = false, EmitDefaultValue = false)]
        public string State { get; set; }

        [DataMember(Name = "clabels_all", IsRequired = false, EmitDefaultValue = false)]
        public string ClabelsAll { get; set; }

        /// <summary>
        /// A Company of 0 is omitted, since a uint has no null to mark absence.
        /// </summary>
        [DataMember(Name = "company", IsRequired = false, EmitDefaultValue = false)]
        public uint Company { get; set; }

        /// <summary>
        /// Null is omitted; the constructor never leaves this at 0.
        /// </summary>
        [DataMember(Name = "license_user", IsRequired = false, EmitDefaultValue = false)]
        public uint? LicenseUser { get; set; }
        

        /// <summary>
        /// Label IDs only, while Labels carries full label objects.
        /// </summary>
        [DataMember(Name = "clabels", IsRequired = false, EmitDefaultValue = false)]
        public uint[] Clabels { get; set; }

        [DataMember(Name = "metadata_string", IsRequired = false, EmitDefaultValue = false)]
        public string Metadata { get; set; }
    }
}
