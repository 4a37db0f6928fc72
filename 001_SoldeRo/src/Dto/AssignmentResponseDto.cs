using System.Runtime.Serialization;

namespace SoldeRo.Dto
{
    /// <summary>
    /// Reply to a user assignment; new_password is masked when logged because its key ends in
    /// "password".
    /// </summary>
    [DataContract]
    internal class AssignmentResponseDto
    {
        [DataMember(Name = "message", IsRequired = false, EmitDefaultValue = false)]
        public string Message { get; set; }

        [DataMember(Name = "new_password", IsRequired = false, EmitDefaultValue = false)]
        public string NewPassword { get; set; }
    }
}
