/*
 * Turns a 401 error into an exception chosen by its code: authentication_failure gives
 * InvalidCredentialException, while signature_mismatch and every other code give
 * ConfigurationException, with a hint about the keys added for the mismatch.
 */
using System.Security.Authentication;
using System.Net;

namespace SoldeRo.ErrorHandler
{
    class HttpUnauthorizedErrorHandler : BaseErrorHandler
    {
        public override bool CanHandle(HttpStatusCode statusCode)
        {
            // Handles only 401.
            return statusCode == HttpStatusCode.Unauthorized;
        }

        public override void HandleError(Dto.ErrorDto detailedError)
        {
            BaseCheck(detailedError);

            if (detailedError.ErrorCode == "authentication_failure")
            {
                throw new InvalidCredentialException("Invalid credential. " + detailedError.FormattedMessage());
            }
            else if (detailedError.ErrorCode == "signature_mismatch")
            {
                throw new ConfigurationException(detailedError.FormattedMessage() +
                    " Probably invalid Shared or Management key in Configuration.");
            }
            // Reached for any code other than the two above, because BaseCheck has already thrown
            // for a missing code.
            throw new ConfigurationException(detailedError.FormattedMessage());
        }
    }
}
