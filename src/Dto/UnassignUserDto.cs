/*
 * Request body that names, by id, the licence user to unassign; an id of 0 is left out of the
 * JSON.
 */
using System;
using System.Runtime.Serialization;

namespace SoldeRo.Dto
{
    [DataContract]
    class UnassignUserDto
    {
        public UnassignUserDto(UInt64 id)
        {
            LicenseUserId = id;
        }
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "license_user_id")]
        public UInt64 LicenseUserId { get; set; }
    }
}
