using System.Runtime.Serialization;

namespace SoldeRo.Dto
{
    /// <summary>
    /// Body for setting a user's password. A null password is omitted from the JSON.
    /// The password is masked in the log by the "password" key rule.
    /// </summary>
    [DataContract]
    class SetUserPasswordDto
    {
        public SetUserPasswordDto(string password)
        {
            Password = password;
        }
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "password")]
        public string Password { get; set; }
    }
}
