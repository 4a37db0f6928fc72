using System;
using System.Runtime.Serialization;

namespace SoldeRo.Dto
{
    [DataContract]
    internal class UnassignUserDto
    {
        /// <summary>
        /// A zero id counts as the default value and is not sent at all.
        /// </summary>
        [DataMember(Name = "license_user_id", IsRequired = false, EmitDefaultValue = false)]
        public UInt64 LicenseUserId { get; set; }                
    }
}
