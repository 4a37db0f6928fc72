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
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "id")]
        public UInt64 Id { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "customers_count")]
        public UInt64 CustomersCount { get; set; }

        /// <summary>
        /// Company is a number here, not a name.
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "company")]
        public uint Company { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "code")]
        public string Code { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "name")]
        public string Name { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "description")]
        public string Description { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "phone")]
        public string Phone { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "address")]
        public string Address { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "email")]
        public string Email { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "reference")]
        public string Reference { get; set; }

        /// <summary>
        /// Present only when the service returns it; it is not part of the create request.
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "cognito_user_pool_id")]
        public string CognitoUserPoolId { get; set; }
    }
}
