using SoldeRo.Dto;
using System;
using System.Net;

namespace SoldeRo.ErrorHandler
{
    internal class HttpUnauthorizedErrorHandler : BaseErrorHandler
    {
        public override bool CanHandle(HttpStatusCode statusCode)
        {
            // Handles only 401; the server message is passed through as is.
            return statusCode == HttpStatusCode.Unauthorized;
        }

        public override void HandleError(ErrorDto detailedError)
        {
            base.BaseCheck(detailedError);

            // The type is set on the DTO, but the Exception thrown below carries only the message.
            detailedError.Type = ErrorCode.InvalidAuthenticationError.ToString();

            throw new Exception(detailedError.Message);
        }
    }
}
