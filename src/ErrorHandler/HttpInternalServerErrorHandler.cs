/*
 * Turns a 500 error into LicenseServerException with the formatted server message, after BaseCheck
 * has rejected a null error, another status or a missing code.
 */
using System.Net;

namespace SoldeRo.ErrorHandler
{
    class HttpInternalServerErrorHandler : BaseErrorHandler
    {
        public override bool CanHandle(HttpStatusCode statusCode)
        {
            return statusCode == HttpStatusCode.InternalServerError;
        }

        public override void HandleError(Dto.ErrorDto detailedError)
        {
            BaseCheck(detailedError);

            throw new LicenseServerException(detailedError.FormattedMessage());
        }
    }
}
