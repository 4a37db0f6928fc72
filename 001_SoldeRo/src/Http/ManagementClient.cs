using SoldeRo.ErrorHandler;
using SoldeRo.Utils;
using System.IO;
using System.Net;

namespace SoldeRo.Http
{
    internal class ManagementClient : BaseClient
    {
        protected override HttpWebRequest CreateRequest(string url, string method)
        {
            // These are process-wide settings: they change every ServicePointManager connection in
            // the application, not only this request.
            System.Net.ServicePointManager.Expect100Continue = true;
            System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = method;

            // The server may compress replies; automatic decompression hands the readers plain
            // text.
            request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;

            request.Headers.Set(HttpRequestHeader.AcceptLanguage, HttpHeaders.AcceptLanguage);
            request.Headers.Set(HttpRequestHeader.AcceptCharset, HttpHeaders.AcceptCharset);
            request.Headers.Set(HttpRequestHeader.CacheControl, HttpHeaders.CacheControl);
            request.UserAgent = HttpHeaders.UserAgent;           

            // Applies the same timeout to stream reads and writes; CreateRequest sets no overall
            // Timeout, so only CheckConnection sets one.
            request.ReadWriteTimeout = _configuration.ConnectionTimeout;
            request.Accept = "application/json";
            request.ContentType = "application/json;charset=UTF-8";        

            // Every request carries the license token from the configuration; an empty token will
            // be rejected by the server.
            request.Headers.Add(HttpHeaderFields.LicenseAuthToken, _configuration.AuthToken);

            return request;
        }        
    }
}
