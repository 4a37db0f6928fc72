/*
 * Request body for editing a customer: the constructor copies the name, phone, reference, address
 * and company fields of a Customer. Each member has EmitDefaultValue false, so null strings and a
 * Company of 0 are left out of the serialized output. Unlike CustomerDto it carries no email,
 * counts, labels, license user or metadata.
 */
using System.Runtime.Serialization;

namespace SoldeRo.Dto
{
    [DataContract]
    internal class EditCustomerDto
    {
        /// <summary>
        /// Takes the editable fields of the customer; its ID goes in the request path instead.
        /// </summary>
        internal EditCustomerDto(Customer customer)
        {
            // Null strings in the customer stay null here and are then left out of the output.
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
            // A Company of 0 is omitted, not sent as 0.
            Company = customer.Company;
        }

        /// <summary>
        /// Field names match those CustomerDto uses for the same values.
        /// </summary>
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

        [DataMember(Name = "company", IsRequired = false, EmitDefaultValue = false)]
        public uint Company { get; set; }
    }
}
