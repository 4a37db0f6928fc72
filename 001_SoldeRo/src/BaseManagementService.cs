namespace SoldeRo;

using System;
using System.Net;
using SoldeRo.Http;

/// <summary>
/// Shared connectivity probe for the management services; it expects the web client and
/// configuration to be assigned before it is called.
/// </summary>
internal class BaseManagementService
{
	protected IWebApiClient _webApiClient;
	protected ManagementConfiguration _configuration;

	public void CheckIsOnline()
	{
		IWebRequest webRequest = _webApiClient.CreateRequest(_configuration.ServiceUri);

		try
		{
			// The response body is never read; the request only has to complete, and the using
			// block releases the response at once.
			using (IWebResponse _ = webRequest.GetResponse())
			{
			}
		}
		catch (WebException we)
		{
			// Wraps only connection failures as CONNECTION_ERROR with the URI; any other failure
			// is wrapped generically below.
			throw new SoldeRoException("Unable to connect to the server: " + _configuration.ServiceUri.AbsoluteUri + $"!\nError: {we.Message}", MessageCode.CONNECTION_ERROR, we);
		}
		catch (Exception e)
		{
			throw new SoldeRoException(e);
		}
	}
}
