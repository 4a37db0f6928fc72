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

            // The server's message is not used; the exception always has the same fixed text.
            // (The other part's copy reworded the message instead:)
            // The type is replaced, but only the message text below reaches the caller.
            // A blank server message falls back to a generic wording.
            throw new APINotFoundException("API endpoint not found.");
        }
    }
}
