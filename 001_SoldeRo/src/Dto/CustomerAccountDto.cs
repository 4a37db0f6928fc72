using System;
using System.Runtime.Serialization;

namespace SoldeRo.Dto
{
    /// <summary>
    /// application/json
    /// </summary>
    [DataContract]
    internal class CustomerAccountDto
    {
        /// <summary>
        /// The ID of the Customer Account.
        /// </summary>
        [DataMember(Name = "id", IsRequired = false, EmitDefaultValue = false)]
        public UInt64 Id { get; set; }

        /// <summary>
        /// Number of license owners attached to the Customer Account
        /// </summary>
        [DataMember(Name = "customers_count", IsRequired = false, EmitDefaultValue = false)]
        public UInt64 CustomersCount { get; set; }

        /// <summary>
        /// The ID of the company this Customer Account belongs to
        /// </summary>
        [DataMember(Name = "company", IsRequired = false, EmitDefaultValue = false)]
        public uint Company { get; set; }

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

        /// <summary>
        /// The reference of the Customer Account.
        /// </summary>
        [DataMember(Name = "reference", IsRequired = false, EmitDefaultValue = false)]
        public string Reference { get; set; }

        /// <summary>
        /// The pool_id of the Cognito User Pool the Customer Account is attached to.
        /// </summary>
        [DataMember(Name = "cognito_user_pool_id", IsRequired = false, EmitDefaultValue = false)]
        public string CognitoUserPoolId { get; set; }
    }
}
