/*
 * Routes an ErrorDto by its HTTP status to one of four status-specific handlers, each of which
 * throws its own exception. The controller does not run BaseCheck itself, so an error without a
 * code still reaches its handler, where BaseCheck turns it into a SoldeRoException carrying the
 * server message.
 */
using System.Collections.Generic;
using System.Net;

namespace SoldeRo.ErrorHandler
{
    /// <summary>
    /// Dispatches an error to the handler registered for its HTTP status. Statuses without a
    /// handler become UnknownSoldeRoException.
    /// </summary>
    class HttpErrorHandlerController : BaseErrorHandler
    {
        readonly Dictionary<HttpStatusCode, IHandleError> _errorHandlers;

        public HttpErrorHandlerController() : base()
        {
            _errorHandlers = new Dictionary<HttpStatusCode, IHandleError>()
            {
                [HttpStatusCode.Unauthorized] = new HttpUnauthorizedErrorHandler(),
                [HttpStatusCode.InternalServerError] = new HttpInternalServerErrorHandler(),
                [HttpStatusCode.BadRequest] = new HttpBadRequestErrorHandler(),
                [HttpStatusCode.NotFound] = new HttpNotFoundErrorHandler(),
            };
        }

        public override bool CanHandle(HttpStatusCode statusCode)
        {
            // True only for 401, 500, 400 and 404.
            return _errorHandlers.ContainsKey(statusCode);
        }

        public override void HandleError(Dto.ErrorDto detailedError)
        {
            if (detailedError == null)
            {
                throw new System.ArgumentNullException("detailedError");
            }

            if (!CanHandle(detailedError.StatusCode))
            {
                // HandleUnknownError always throws, so the lookup below runs only for a registered
                // status and cannot miss.
                HandleUnknownError(detailedError);
            }
            _errorHandlers[detailedError.StatusCode].HandleError(detailedError);
        }
    }
}
