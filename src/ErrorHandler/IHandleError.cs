using System.Net;
using SoldeRo.Dto;

namespace SoldeRo.ErrorHandler
{
    /// <summary>
    /// An error handler: tells whether it covers a status code and turns an error reply into an
    /// exception.
    /// </summary>
    interface IHandleError
    {
        bool CanHandle(HttpStatusCode statusCode);
        void HandleError(ErrorDto detailedError);
    }
}
