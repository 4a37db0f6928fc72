using System;
using System.Runtime.Serialization;

namespace SoldeRo.Dto
{
    /// <summary>
    /// Customer account as returned by the service. Zero numbers and null strings are left out when
    /// serialized.
    /// </summary>
    [DataContract]
    class CustomerAccountDto
    {
        /// <summary>
        /// The ID of the Customer Account.
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "id")]
        public UInt64 Id { get; set; }

        /// <summary>
        /// Number of license owners attached to the Customer Account
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "customers_count")]
        public UInt64 CustomersCount { get; set; }

        /// <summary>
        /// The ID of the company this Customer Account belongs to
        /// Company is a number here, not a name.
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "company")]
        public uint Company { get; set; }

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

        /// <summary>
        /// The reference of the Customer Account.
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "reference")]
        public string Reference { get; set; }

        /// <summary>
        /// The pool_id of the Cognito User Pool the Customer Account is attached to.
        /// Present only when the service returns it; it is not part of the create request.
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "cognito_user_pool_id")]
        public string CognitoUserPoolId { get; set; }
    }
}
