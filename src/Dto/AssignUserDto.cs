using System.Runtime.Serialization;

namespace SoldeRo.Dto
{
    /// <summary>
    /// Request body for assigning a licence user. Null fields are omitted from the JSON.
    /// With EmitDefaultValue false, unset fields are left out of the JSON; a null IsManager is
    /// omitted, not sent as false.
    /// </summary>
    [DataContract]
    class AssignUserDto
    {
        public AssignUserDto(LicenseUser user)
        {
            Email = user.Email;
            FirstName = user.FirstName;
            LastName = user.LastName;
            Phone = user.PhoneNumber;
            // Password is masked in logs by the client's "password" pattern.
            Password = user.Password;
            IsManager = user.IsManager;
        }

       
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "email")]
        public string Email { get; set; }
       
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "first_name")]
        public string FirstName { get; set; }
       
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "last_name")]
        public string LastName { get; set; }
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "phone_number")]
        public string Phone { get; set; }
        /// <summary>
        /// The logger masks this value because the key ends in "password".
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "password")]
        public string Password { get; set; }
        /// <summary>
        /// True to assign a new manager user account, false to assign an end-user account. 
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "is_manager")]
        public bool? IsManager { get; set; }
    }
}
