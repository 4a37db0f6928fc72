/*
 * Error body with status, code and message; FormattedMessage joins them as "code: message", and
 * IsEmpty tests for no error.
 */
using System.Net;
using System.Runtime.Serialization;

namespace SoldeRo.Dto
{
    [DataContract]
    internal class ErrorDto
    {
        [DataMember(Name = "status")]
        public HttpStatusCode StatusCode { get; set; }

        [DataMember(Name = "code")]
        public string ErrorCode { get; set; }

        [DataMember(Name = "message")]
        public string ErrorMessage { get; set; }

        public string FormattedMessage()
        {
            return $"{ErrorCode}: {ErrorMessage}";
        }

        public bool IsEmpty()
        {
            // True only when status is OK and both strings are null or empty; a missing status
            // deserializes to 0, not OK.
            return StatusCode == HttpStatusCode.OK && string.IsNullOrEmpty(ErrorMessage) &&
                   string.IsNullOrEmpty(ErrorCode);
        }
    }
}
