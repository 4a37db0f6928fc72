/*
 * Holds the web API client and configuration that management calls go through; the public
 * constructor builds a ManagementClient with an HTTP error handler, and CheckIsOnline forwards to
 * whichever client is held.
 */
using SoldeRo.ErrorHandler;
using SoldeRo.Http;

namespace SoldeRo
{
    internal partial class BaseManagementService
    {
        protected IWebApiClient _webApiClient;
        protected ManagementConfiguration _configuration;
        public BaseManagementService(ManagementConfiguration configuration)
        {
            _webApiClient = new ManagementClient(configuration, new HttpErrorHandlerController());
            _configuration = configuration;
        }

        /// <summary>
        /// Lets the caller supply the client, so no ManagementClient or error handler is built
        /// here.
        /// </summary>
        internal BaseManagementService(ManagementConfiguration configuration, IWebApiClient webApiClient)
        {
            this._webApiClient = webApiClient;
            this._configuration = configuration;
        }

        public void CheckIsOnline()
        {
            _webApiClient.CheckIsOnline();
        }
    }
}
