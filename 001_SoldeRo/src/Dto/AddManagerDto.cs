using System.Runtime.Serialization;

namespace SoldeRo.Dto
{
    [DataContract]
    internal class AddManagerDto
    {
        [DataMember(Name = "email", IsRequired = false, EmitDefaultValue = false)]
        public string Email { get; set; }

        /// <summary>
        /// Masked in the log because the key matches the password pattern.
        /// </summary>
        [DataMember(Name = "password", IsRequired = false, EmitDefaultValue = false)]
        public string Password { get; set; }
    }
}
