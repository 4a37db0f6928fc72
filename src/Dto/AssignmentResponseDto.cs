using System.Runtime.Serialization;

namespace SoldeRo.Dto
{
    /// <summary>
    /// Returned after assigning license to user,
    /// example:
    ///  { "message": "License was successfully assigned.",
    ///   "new_password": "********" }
    /// Message and new password could be the case when new user was created. 
    /// Reply to a user assignment; new_password is masked when logged because its key ends in
    /// "password".
    /// </summary>
    [DataContract]
    class AssignmentResponseDto
    {
        /// <summary>
        /// Only set when a new user was created during assignment.
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "message")]
        public string Message { get; set; }

        /// <summary>
        /// Holds a password in clear; the client masks "new_password" in logged responses.
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "new_password")]
        public string NewPassword { get; set; }
    }
}
