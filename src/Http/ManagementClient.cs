/*
 * Builds the web requests a management client sends by overriding the base client's request
 * factory: each request gets a URL from the configuration, a JSON content type, an optional
 * timeout, proxy settings and an Api-Key authorization header.
 */
using SoldeRo.ErrorHandler;
using System.IO;
using System.Net;
using static SoldeRo.Http.BaseClient;

namespace SoldeRo.Http
{
  class ManagementClient : BaseClient
  {
    public ManagementClient(ManagementConfiguration configuration, IHandleError errorHandler)
      : base(configuration, errorHandler)
    {

    }

    private string CreateAuthorizationHeader()
    {
      return string.Format("Api-Key {0}", _configuration.ApiKey);
    }

    protected override HttpWebRequest CreateRequest(string url, string method)
    {
      // HEAD requests ignore the given path and go to the base service URL; every other method
      // appends the path to the service URL.
      if (method == "HEAD")
      {
        url = _configuration.BaseServiceUrl;
      }
      else
      {
        url = _configuration.ServiceURL + url;
      }

      HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);

      request.Method = method;
      request.ContentType = "application/json";


      // Zero keeps the default timeout; otherwise the setting is in seconds, so 30 becomes 30000
      // ms.
      if (_configuration.NetworkTimeout != 0)
      {
        request.Timeout = _configuration.NetworkTimeout * 1000;
      }

      // A custom proxy replaces the request's default one; user credentials apply only when
      // default credentials are off.
      var proxy = _configuration.Proxy.IsCustomProxySet() ? _proxy : request.Proxy;

      if (proxy != null)
      {
        if (_configuration.Proxy.UseDefaultCredentials)
        {
          proxy.Credentials = CredentialCache.DefaultNetworkCredentials;
        }
        else if (_configuration.Proxy.IsCustomCredsSet())
        {
          proxy.Credentials = new NetworkCredential(_configuration.Proxy.User, _configuration.Proxy.Password);
        }

        request.Proxy = proxy;
        request.UseDefaultCredentials = _configuration.Proxy.UseDefaultCredentials;

      }

      // Every request carries the API key from the configuration; an empty key will
      // be rejected by the server.
      request.Headers.Add(HttpRequestHeader.Authorization, CreateAuthorizationHeader());
      return request;
    }
  }
}
