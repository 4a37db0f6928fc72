using System.Runtime.Serialization;

namespace SoldeRo.Dto
{
    /// <summary>
    /// Create request built from a CustomerAccount. It copies only the editable fields; the server
    /// assigns id, company and counts.
    /// </summary>
    [DataContract]
    class CreateCustomerAccountDto
    {
        /// <summary>
        /// Internal, so only code in this assembly can build one from a CustomerAccount.
        /// </summary>
        internal CreateCustomerAccountDto(CustomerAccount account)
        {
            Code = account.Code;
            Name = account.Name;
            Description = account.Description;
            Phone = account.Phone;
            Address = account.Address;
            Email = account.Email;
        }

        /// <summary>
        /// The unique code generated for the Customer Account.
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "code")]
        public string Code { get; set; }

        /// <summary>
        /// The name of the Customer Account.
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "name")]
        public string Name { get; set; }

        /// <summary>
        /// The description of the Customer Account.
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "description")]
        public string Description { get; set; }

        /// <summary>
        ///The phone number of the CustomerAccount.
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "phone")]
        public string Phone { get; set; }

        /// <summary>
        /// The address of the CustomerAccount.
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "address")]
        public string Address { get; set; }

        /// <summary>
        /// The email of the CustomerAccount.
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "email")]
        public string Email { get; set; }
    }
}
