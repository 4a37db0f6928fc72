using System.Runtime.Serialization;

namespace SoldeRo.Dto
{
    /// <summary>
    /// The password is masked in the log by the "password" key rule.
    /// </summary>
    [DataContract]
    internal class SetUserPasswordDto
    {
        [DataMember(Name = "password", IsRequired = false, EmitDefaultValue = false)]
        public string Password { get; set; }
    }
}
