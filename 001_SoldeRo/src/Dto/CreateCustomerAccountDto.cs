using System.Runtime.Serialization;

namespace SoldeRo.Dto
{
    /// <summary>
    /// application/json
    /// </summary>
    [DataContract]
    internal class CreateCustomerAccountDto
    {
        /// <summary>
        /// The unique code generated for the Customer Account.
        /// </summary>
        [DataMember(Name = "code", IsRequired = false, EmitDefaultValue = false)]
        public string Code { get; set; }

        /// <summary>
        /// The name of the Customer Account.
        /// </summary>
        [DataMember(Name = "name", IsRequired = false, EmitDefaultValue = false)]
        public string Name { get; set; }

        /// <summary>
        /// The description of the Customer Account.
        /// </summary>
        [DataMember(Name = "description", IsRequired = false, EmitDefaultValue = false)]
        public string Description { get; set; }

        /// <summary>
        ///The phone number of the CustomerAccount.
        /// </summary>
        [DataMember(Name = "phone", IsRequired = false, EmitDefaultValue = false)]
        public string Phone { get; set; }

        /// <summary>
        /// The address of the CustomerAccount.
        /// </summary>
        [DataMember(Name = "address", IsRequired = false, EmitDefaultValue = false)]
        public string Address { get; set; }

        /// <summary>
        /// The email of the CustomerAccount.
        /// </summary>
        [DataMember(Name = "email", IsRequired = false, EmitDefaultValue = false)]
        public string Email { get; set; }
    }
}
