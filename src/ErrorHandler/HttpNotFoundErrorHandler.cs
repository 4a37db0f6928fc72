/*
 * Turns a 404 error that has a code into APINotFoundException with a fixed message, dropping the
 * server text; BaseCheck handles errors without a code.
 */
using System.Net;

namespace SoldeRo.ErrorHandler
{
    class HttpNotFoundErrorHandler : BaseErrorHandler
    {
        public override bool CanHandle(HttpStatusCode statusCode)
        {
            return statusCode == HttpStatusCode.NotFound;
        }

        public override void HandleError(Dto.ErrorDto detailedError)
        {
            BaseCheck(detailedError);

            throw new APINotFoundException("API endpoint not found.");
        }
    }
}
