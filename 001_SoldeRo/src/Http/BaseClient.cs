using SoldeRo.ErrorHandler;
using SoldeRo.Utils;
using System;
using System.IO;
using System.Net;
using System.Runtime.Serialization.Json;
using SoldeRo.Dto;

namespace SoldeRo.Http
{
    internal abstract partial class BaseClient : IWebApiClient
    {
        protected readonly ManagementConfiguration _configuration;
        protected readonly IHandleError _errorHandler;
        protected readonly IWebProxy _proxy;
        public const int MinConnections = 25;

        /// <summary>
        /// Subclasses build the request with its headers and authentication; every call in this
        /// class goes through it.
        /// </summary>
        protected abstract HttpWebRequest CreateRequest(string url, string method);

        public string Get<RequestDto>(string requestUrl, RequestDto dto)
        {
            return Get(GetUrlWithParams(requestUrl, dto));
        }
        public ResponseDto Get<RequestDto, ResponseDto>(string requestUrl, RequestDto dto)
        {
            return ReadResponse<ResponseDto>(Get(GetUrlWithParams(requestUrl, dto)));
        }

        public string Get(string requestlUrl)
        {
            return MakeRequest(requestlUrl, _proxy, RequestMethod.Get);
        }

        public string Delete(string requestUrl)
        {
            return MakeRequest(requestUrl, _proxy, RequestMethod.Delete);
        }

        public string Post(string requestUrl, string dto)
        {
            return MakeRequest(requestUrl, dto, _proxy);
        }

        public ResponseDto ReadResponse<ResponseDto>(string responseContent)
        {
            return Serializer.Deserialize<ResponseDto>(responseContent);
        }

        public string GetJsonString<RequestDto>(RequestDto dto, bool base64Encode = false)
        {
            return Serializer.Serialize(dto, base64Encode);
        }

        public string Post<RequestDto>(string requestUrl, RequestDto dto)
        {
            // Serializes once for the body and again inside the log helper, which masks password
            // fields.
            string json = GetJsonString(dto);
            WriteToLog(requestUrl, dto);
            return Post(requestUrl, json);
        }

        public ResponseDto Post<RequestDto, ResponseDto>(string requestUrl, RequestDto dto)
        {
            string response = Post(requestUrl, dto);

            return ReadResponse<ResponseDto>(response);
        }

        public void CheckIsOnline()
        {
            CheckConnection(_proxy);
        }

        protected void HandleExceptionOnResponse(Exception originException)
        {
            // Only HTTP failures that carry a response body are turned into typed errors; other
            // exceptions fall through here untouched.
            if (originException is WebException webException && webException.Response != null)
            {
                var code = (int)((HttpWebResponse)webException.Response).StatusCode;
                using (var streamReader = new StreamReader(webException.Response.GetResponseStream()))
                {
                    var responseText = streamReader.ReadToEnd();
                    var serializer = new DataContractJsonSerializer(typeof(ErrorDto));

                    ErrorDto errorDto;
                    using (var memoryStream = new MemoryStream(System.Text.UTF8Encoding.UTF8.GetBytes(responseText)))
                    {
                        // The error body must be valid JSON for ErrorDto, or ReadObject throws
                        // before any handler runs.
                        errorDto = (ErrorDto)serializer.ReadObject(memoryStream);
                    }
                    // The HTTP status is stored on the DTO because the handler controller picks
                    // its handler by this code.
                    errorDto.Code = code;

                    WriteToLog(responseText);

                    _errorHandler.HandleError(errorDto);
                }
            }
        }

        protected string GetUrlWithParams<RequestDto>(string requestUrl, RequestDto dto)
        {
            string responseUrl;
            // DTO types are sent as a JSON query value; primitive types from System are appended
            // as a limit parameter using "&", which assumes the URL already holds a "?".
            if (((typeof(RequestDto)).Namespace != "System"))
            {
                string json = GetJsonString(dto);
                responseUrl = requestUrl + "?dto=" + json;
            }
            else
            {
                responseUrl = requestUrl + "&" + $"{Dto.ListRequestDto.LimitFieldName}[]=" + dto;

            }

            WriteToLog(responseUrl, dto);          

            return responseUrl;
        }

        /// <summary>
        /// Logging re-serializes the dto so the logger can mask password fields in the text.
        /// </summary>
        protected void WriteToLog<RequestDto>(string requestUrl, RequestDto dto)
        {
            Logger.LogRequest(requestUrl, GetJsonString(dto));
        }

        protected void WriteToLog(Exception ex, string details = null)
        {
            Logger.LogException(ex);
            if (details != null)
            {
                Logger.LogException(ex.GetType().ToString(), details);
            }
        }

        protected void CheckConnection(IWebProxy proxy)
        {
            // Probe request to the API root with the configured timeout; any failure at all is
            // reported as no connection.
            var request = CreateRequest(_configuration.GetAPIEndpoint(), "GET");
            request.Timeout = _configuration.ConnectionTimeout;
            request.Proxy = proxy;

            try
            {
                using (_ = (HttpWebResponse)request.GetResponse())
                {
                }
            }
            catch (Exception ex)
            {
                WriteToLog(ex);
                // The cause is logged first because the exception thrown here carries no inner
                // exception.
                throw new Exception("Not connected to internet");
            }
        }

        /// <summary>
        /// Same request path as Post, with the method switched to PATCH.
        /// </summary>
        public string Patch(string requestUrl, string dto)
        {
            return MakeRequest(requestUrl, dto, _proxy, RequestMethod.Patch);
        }

        public string Patch<RequestDto>(string requestUrl, RequestDto dto)
        {
            string json = GetJsonString(dto);
            WriteToLog(requestUrl, dto);
            return Patch(requestUrl, json);
        }

        public ResponseDto Patch<RequestDto, ResponseDto>(string requestUrl, RequestDto dto)
        {
            string response = Patch(requestUrl, dto);

            return ReadResponse<ResponseDto>(response);
        }
    }
}
