using System;
using System.Net;
using SoldeRo.Dto;

namespace SoldeRo.ErrorHandler
{
    internal abstract class BaseErrorHandler : IHandleError
    {
        public abstract bool CanHandle(HttpStatusCode statusCode);
        public abstract void HandleError(ErrorDto detailedError);

        protected void BaseCheck(ErrorDto detailedError)
        {
            if (detailedError == null)
            {
                // An empty error body cannot be mapped, so it fails with a message of its own.
                throw new Exception("No content , expected message");
            }
        }

        protected void HandleUnknownError(ErrorDto detailedError)
        {
            // Normalizes the type to a known ErrorCode name, but the Exception thrown next carries
            // only the message.
            ErrorCode errorCode = Enum.TryParse(detailedError.Type, out errorCode) ? errorCode : ErrorCode.UnknownError;
            detailedError.Type = errorCode.ToString();
            throw new Exception(detailedError.Message);
        }
    }
}
