/*
 * Request body with a manager's email and password; because EmitDefaultValue is false, a null
 * email or password is left out of the JSON.
 */
using System.Runtime.Serialization;

namespace SoldeRo.Dto
{
    [DataContract]
    class AddManagerDto
    {
        public AddManagerDto(string email, string password)
        {
            Email = email;
            Password = password;
        }
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "email")]
        public string Email { get; set; }
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "password")]
        public string Password { get; set; }
    }
}
