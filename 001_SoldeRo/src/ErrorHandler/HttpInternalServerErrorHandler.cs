using SoldeRo.Dto;
using System.Net;

namespace SoldeRo.ErrorHandler
{
    internal class HttpInternalServerErrorHandler : BaseErrorHandler
    {
        public override bool CanHandle(HttpStatusCode statusCode)
        {
            // 500 responses carry no typed mapping and always end as a plain Exception.
            return statusCode == HttpStatusCode.InternalServerError;
        }

        public override void HandleError(ErrorDto detailedError)
        {
            base.BaseCheck(detailedError);

            HandleUnknownError(detailedError);
        }
    }
}
