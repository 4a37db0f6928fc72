using System;
using SoldeRo.Dto;
using System.Net;

namespace SoldeRo.ErrorHandler
{
    /// <summary>
    /// Base for the handlers that each deal with a single status code. Every path ends in an
    /// exception.
    /// </summary>
    abstract class BaseErrorHandler : IHandleError
    {
        public abstract bool CanHandle(HttpStatusCode statusCode);
        public abstract void HandleError(ErrorDto detailedError);

        /// <summary>
        /// Rejects a null error and any status this handler does not cover. An error with no code
        /// becomes a plain SoldeRoException carrying the server message.
        /// </summary>
        protected void BaseCheck(ErrorDto detailedError)
        {
            if (detailedError == null)
            {
                // A null error cannot be mapped, so it fails with ArgumentNullException.
                throw new ArgumentNullException("detailedError");
            }
            if (!CanHandle(detailedError.StatusCode))
            {
                throw new ArgumentException($"Cannot handle {detailedError.StatusCode} responses.");
            }
            if (detailedError.ErrorCode == null)
            {
                throw new SoldeRoException(detailedError.ErrorMessage);
            }
        }

        /// <summary>
        /// Builds a message such as "Unknown error encountered.\nStatus code BadRequest, error code
        /// x. &lt;message&gt;" and throws it.
        /// </summary>
        protected void HandleUnknownError(ErrorDto detailedError)
        {
            string message = "Unknown error encountered.\n";
            message += $"Status code {detailedError.StatusCode}";
            if (!string.IsNullOrEmpty(detailedError.ErrorCode))
            {
                message += ", error code " + detailedError.ErrorCode;
            }
            message += ".";
            string errorMessage = detailedError.FormattedMessage();
            if (!string.IsNullOrEmpty(errorMessage))
            {
                message += " " + errorMessage;
            }
            throw new UnknownSoldeRoException(message);
        }
    }
}
