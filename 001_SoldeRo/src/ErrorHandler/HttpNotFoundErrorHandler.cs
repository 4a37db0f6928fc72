using System;
using System.Net;
using SoldeRo.Dto;

namespace SoldeRo.ErrorHandler
{
    internal class HttpNotFoundErrorHandler : BaseErrorHandler
    {
        public override bool CanHandle(HttpStatusCode statusCode)
        {
            return statusCode == HttpStatusCode.NotFound;
        }

        public override void HandleError(ErrorDto detailedError)
        {
            base.BaseCheck(detailedError);

            // The type is replaced, but only the message text below reaches the caller.
            detailedError.Type = ErrorCode.UnknownReferenceError.ToString();

            string message;
            // A blank server message falls back to a generic wording.
            if (string.IsNullOrWhiteSpace(detailedError.Message))
            {
                message = $"Could not find any record referencing the specified resource.";
            }
            else
            {
                message = $"Could not find '{detailedError.Message}' referencing the specified resource.";
            }

            throw new Exception(message);
        }
    }
}
