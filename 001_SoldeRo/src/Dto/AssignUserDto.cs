using System.Runtime.Serialization;

namespace SoldeRo.Dto
{
    /// <summary>
    /// With EmitDefaultValue false, unset fields are left out of the JSON; a null IsManager is
    /// omitted, not sent as false.
    /// </summary>
    [DataContract]
    internal class AssignUserDto
    {
        [DataMember(Name = "email", IsRequired = false, EmitDefaultValue = false)]
        public string Email { get; set; }

        [DataMember(Name = "first_name", IsRequired = false, EmitDefaultValue = false)]
        public string FirstName { get; set; }

        [DataMember(Name = "last_name", IsRequired = false, EmitDefaultValue = false)]
        public string LastName { get; set; }

        [DataMember(Name = "phone_number", IsRequired = false, EmitDefaultValue = false)]
        public string Phone { get; set; }

        /// <summary>
        /// The logger masks this value because the key ends in "password".
        /// </summary>
        [DataMember(Name = "password", IsRequired = false, EmitDefaultValue = false)]
        public string Password { get; set; }

        [DataMember(Name = "is_manager", IsRequired = false, EmitDefaultValue = false)]
        public bool? IsManager { get; set; }
    }
}
