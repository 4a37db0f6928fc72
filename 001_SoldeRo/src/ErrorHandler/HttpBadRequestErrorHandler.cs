using SoldeRo.Core.Exceptions;
using System.Net;

namespace SoldeRo.ErrorHandler
{
    internal class HttpBadRequestErrorHandler : AutoErrorHandler
    {
        public HttpBadRequestErrorHandler()
        {
            // The keys are enum names, so the server's type string must match them exactly, case
            // included.
            _errorCodeToExceptionDictionary.Add(ErrorCode.InputValidationError.ToString(), typeof(ValidationErrorException));
            _errorCodeToExceptionDictionary.Add(ErrorCode.InputCompatibilityError.ToString(), typeof(VersionCompatibilityErrorException));
            _errorCodeToExceptionDictionary.Add(ErrorCode.UnknownError.ToString(), typeof(SoldeRoException));
        }

        /// <summary>
        /// Handles only 400; other statuses go to their own handlers.
        /// </summary>
        public override bool CanHandle(HttpStatusCode statusCode)
        {
            return statusCode == HttpStatusCode.BadRequest;
        }
    }
}
