using System.Runtime.Serialization;

namespace SoldeRo
{
    /// <summary>
    /// Request body for creating a customer; unset fields are left out of the JSON.
    /// </summary>
    [DataContract]
    public class CreateCustomerDto
    {
        /// <summary>
        /// Customer account ID where the customer will be created.
        /// </summary>
        [DataMember(Name = "customer_account", IsRequired = false, EmitDefaultValue = false)]
        public int CustomerAccount { get; set; }

        /// <summary>
        /// Customer email address
        /// </summary>
        [DataMember(Name = "email", IsRequired = false, EmitDefaultValue = false)]
        public string Email { get; set; }

        /// <summary>
        /// Name, company, phone and reference are optional free text, sent only when not null.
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

        /// <summary>
        /// Customer's address of residence.
        /// </summary>
        [DataMember(Name = "address", IsRequired = false, EmitDefaultValue = false)]
        public string Address { get; set; }

        /// <summary>
        /// Postal code of the customer's place of residence.
        /// </summary>
        [DataMember(Name = "postcode", IsRequired = false, EmitDefaultValue = false)]
        public string Postcode { get; set; }

        /// <summary>
        /// City where customer lives.
        /// </summary>
        [DataMember(Name = "city", IsRequired = false, EmitDefaultValue = false)]
        public string City { get; set; }

        /// <summary>
        /// Country where customer lives.
        /// </summary>
        [DataMember(Name = "country", IsRequired = false, EmitDefaultValue = false)]
        public string Country { get; set; }

        /// <summary>
        /// State where customer lives.
        /// </summary>
        [DataMember(Name = "state", IsRequired = false, EmitDefaultValue = false)]
        public string State { get; set; }
    }
}
