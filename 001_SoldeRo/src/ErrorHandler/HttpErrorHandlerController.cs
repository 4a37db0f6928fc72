using SoldeRo.Dto;
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace SoldeRo.ErrorHandler
{
    internal class HttpErrorHandlerController : BaseErrorHandler
    {
        private readonly List<BaseErrorHandler> _errorHandlers = new List<BaseErrorHandler>();

        public HttpErrorHandlerController()
        {
            // Each handler covers one distinct status; Single below needs exactly one match.
            _errorHandlers.Add(new HttpBadRequestErrorHandler());
            _errorHandlers.Add(new HttpUnauthorizedErrorHandler());
            _errorHandlers.Add(new HttpNotFoundErrorHandler());
            _errorHandlers.Add(new HttpInternalServerErrorHandler());
        }

        public override bool CanHandle(HttpStatusCode statusCode)
        {
            return _errorHandlers.Any(h => h.CanHandle(statusCode));
        }

        public override void HandleError(ErrorDto detailedError)
        {
            // Code was set from the HTTP response before this call; a status no handler covers
            // makes Single throw InvalidOperationException.
            var statusCode = (HttpStatusCode)detailedError.Code;
            _errorHandlers
                .Where(h => h.CanHandle(statusCode))
                .Single()
                .HandleError(detailedError);
        }
    }
}
