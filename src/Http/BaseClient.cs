/*
 * Abstract HTTP client for the service, built on HttpWebRequest, with subclasses supplying
 * CreateRequest. Each verb logs the request, probes the connection, sends the request, reads and
 * logs the body, and returns the body on a 2xx status; any exception on that path goes to
 * HandleExceptionOnResponse, which parses an HTTP error body into an ErrorDto for the error
 * handler or rethrows. The generic overloads serialize dtos with DataContractJsonSerializer and
 * read replies through ReadResponse, which falls back to an ErrorDto when the expected type cannot
 * be read. Logging runs only while the configuration enables it.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;
using SoldeRo.ErrorHandler;
using SoldeRo.Utils;

namespace SoldeRo.Http
{
    abstract class BaseClient : IWebApiClient
    {
        /// <summary>
        /// The constructor applies this process-wide: a lower
        /// ServicePointManager.DefaultConnectionLimit is raised to 25, and a higher one is left
        /// alone.
        /// </summary>
        public const int MinConnections = 25;

        protected readonly ManagementConfiguration _configuration;
        /// <summary>
        /// May be null; HandleExceptionOnResponse then logs and rethrows the original exception
        /// instead of building an ErrorDto.
        /// </summary>
        protected readonly IHandleError _errorHandler;
        /// <summary>
        /// Stays null unless the configuration sets a custom proxy.
        /// </summary>
        protected readonly IWebProxy _proxy;

        /// <summary>
        /// Builds the request for a url and an HTTP method; CheckIsOnline calls it with an empty
        /// url and HEAD.
        /// </summary>
        protected abstract HttpWebRequest CreateRequest(string url, string method);

        public BaseClient(ManagementConfiguration configuration, IHandleError errorHandler)
        {
            // These ServicePointManager settings apply to the whole process, and they are set
            // before the null check, so they take effect even when the constructor then throws.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            if (ServicePointManager.DefaultConnectionLimit < MinConnections)
            {
                ServicePointManager.DefaultConnectionLimit = MinConnections;
            }
            if (configuration == null)
            {
                throw new ArgumentNullException("Configuration can not be null");
            }

            _configuration = configuration;
            _errorHandler = errorHandler;

            // Proxy is read without a check, so the configuration must carry a non-null Proxy.
            if (_configuration.Proxy.IsCustomProxySet())
            {
                _proxy = new WebProxy(_configuration.Proxy.ProxyUri);
            }
        }

        public string Get<RequestDto>(string requestUrl, RequestDto dto)
        {
            try
            {
                // Logs the dto serialized as JSON, not the query string built below.
                WriteToLog(requestUrl, dto);

                string urlWithQuery = GetUrlWithParams(requestUrl, dto);
                HttpWebRequest request = CreateRequest(urlWithQuery, "GET");
                // Runs inside the try, so a NetworkException from the probe reaches
                // HandleExceptionOnResponse, which logs and rethrows it because it carries no
                // response.
                CheckConnection(request.Proxy);
                using HttpWebResponse response = (HttpWebResponse)request.GetResponse();

                var statusCode = (int)response.StatusCode;
                string responseParams = new StreamReader(response.GetResponseStream()).ReadToEnd();

                LogResponse(statusCode, responseParams);

                // GetResponse normally throws WebException for 4xx and 5xx, so those statuses take
                // the catch path; a non-2xx status that returns normally falls through to null.
                if (statusCode >= 200 && statusCode < 300)
                {
                    return responseParams;
                }
            }
            catch (Exception e)
            {
                HandleExceptionOnResponse(e);
            }
            // Reached only when a non-2xx status came back without an exception, or when the error
            // handler returned instead of throwing.
            return null;
        }

        public ResponseDto Get<RequestDto, ResponseDto>(string requestUrl, RequestDto dto)
        {
            string response = Get(requestUrl, dto);
            // An empty or null body gives default(ResponseDto), which is null for a class type.
            return ReadResponse<ResponseDto>(response);
        }

        public string Get(string requestUrl)
        {
            // A string has no DataMember properties, so the url is used unchanged; with logging
            // on, the logged details are the JSON text of an empty string.
            return Get(requestUrl, "");
        }

        /// <summary>
        /// GET for paged replies: the body comes back together with the count that the server
        /// reports in the X-Total-Count header (0 when the header is missing). Errors take the
        /// same path as Get.
        /// </summary>
        public PagedResponse GetPaged(string requestUrl)
        {
            try
            {
                LogRequest(requestUrl, null);

                HttpWebRequest request = CreateRequest(requestUrl, "GET");
                CheckConnection(request.Proxy);
                using HttpWebResponse response = (HttpWebResponse)request.GetResponse();

                var statusCode = (int)response.StatusCode;
                string responseParams = new StreamReader(response.GetResponseStream()).ReadToEnd();

                LogResponse(statusCode, responseParams);

                if (statusCode >= 200 && statusCode < 300)
                {
                    // TryParse sets totalCount to 0 when the header is missing or is not an
                    // integer; for example, "abc" gives 0.
                    int.TryParse(response.Headers[PagedResponse.TotalCountHeader], out int totalCount);
                    return new PagedResponse(responseParams, totalCount);
                }
            }
            catch (Exception e)
            {
                HandleExceptionOnResponse(e);
            }
            return null;
        }

        /// <summary>
        /// Sends no body; the reply text is returned on 2xx, as in Get.
        /// </summary>
        public string Delete(string requestUrl)
        {
            try
            {
                LogRequest(requestUrl, null);

                var request = CreateRequest(requestUrl, "DELETE");
                CheckConnection(request.Proxy);
                using HttpWebResponse response = (HttpWebResponse)request.GetResponse();

                var statusCode = (int)response.StatusCode;
                var responseParams = new StreamReader(response.GetResponseStream()).ReadToEnd();

                LogResponse(statusCode, responseParams);

                if (statusCode >= 200 && statusCode < 300)
                {
                    return responseParams;
                }
            }
            catch (Exception e)
            {
                HandleExceptionOnResponse(e);
            }
            return null;
        }

        public string Post(string requestUrl, string dto)
        {
            try
            {
                LogRequest(requestUrl, dto);

                var request = CreateRequest(requestUrl, "POST");
                CheckConnection(request.Proxy);

                // The body is UTF-8 without a byte order mark, and the writer is disposed before
                // GetResponse so that the whole body has been written when the request is sent.
                using (StreamWriter sw = new StreamWriter(request.GetRequestStream(), new UTF8Encoding(false)))
                {
                    sw.Write(dto);
                }

                using var response = (HttpWebResponse)request.GetResponse();
                int statusCode = (int)response.StatusCode;
                var responseParams = new StreamReader(response.GetResponseStream()).ReadToEnd();

                LogResponse(statusCode, responseParams);

                if (statusCode >= 200 && statusCode < 300)
                {
                    return responseParams;
                }
            }
            catch (Exception e)
            {
                HandleExceptionOnResponse(e);
            }
            return null;
        }

        public ResponseDto ReadResponse<ResponseDto>(string responseContent)
        {
            if (string.IsNullOrEmpty(responseContent))
            {
                return default(ResponseDto);
            }

            // The text is copied into a memory stream so that it can be rewound for the second
            // attempt as an ErrorDto.
            var stream1 = new MemoryStream();

            var writer = new StreamWriter(stream1);
            writer.Write(responseContent);
            writer.Flush();
            stream1.Position = 0;
            ResponseDto responseDto;
            try
            {
                // ReadObject throws SerializationException when the text is not JSON of a
                // compatible shape, and that exception is what sends control to the ErrorDto
                // fallback.
                var ser = new DataContractJsonSerializer(typeof(ResponseDto));
                responseDto = (ResponseDto)ser.ReadObject(stream1);
            }
            catch (SerializationException se)
            {
                WriteToLog(se);

                stream1.Position = 0;
                try
                {
                    var ser = new DataContractJsonSerializer(typeof(Dto.ErrorDto));
                    var err = (Dto.ErrorDto)ser.ReadObject(stream1);
                    // An ErrorDto that parses but is empty is ignored, and the read failure is
                    // reported instead.
                    if (!err.IsEmpty())
                    {
                        // The handler is expected to throw; if it returns, the
                        // UnknownSoldeRoException below is thrown.
                        _errorHandler.HandleError(err);
                    }
                }
                catch (SerializationException) { }

                // Thrown when the body is neither the expected type nor a usable error, with the
                // first SerializationException as the inner exception.
                throw new UnknownSoldeRoException("Could not read server response.", se);
            }
            return responseDto;
        }

        /// <summary>
        /// Returns the JSON text, or its Base64 form when base64Encode is true, so {"a":1} becomes
        /// eyJhIjoxfQ==; returns null when serialization fails.
        /// </summary>
        public string GetJsonString<RequestDto>(RequestDto dto, bool base64Encode = false)
        {
            try
            {
                var ser = new DataContractJsonSerializer(typeof(RequestDto));
                var ms = new MemoryStream();
                ser.WriteObject(ms, dto);
                var jsonBytes = ms.ToArray();
                return base64Encode ? Convert.ToBase64String(jsonBytes) : Encoding.UTF8.GetString(jsonBytes);
            }
            catch (SerializationException se)
            {
                WriteToLog(se);
                return null;
            }
        }

        /// <summary>
        /// The rename is textual: every occurrence of the quoted token "metadata_string", including
        /// a string value equal to it, becomes "metadata", so {"metadata_string":"x"} is sent as
        /// {"metadata":"x"}.
        /// </summary>
        public string Post<RequestDto>(string requestUrl, RequestDto dto)
        {
            // Serializes once; Post logs that text, and the logger masks password fields.
            string json = GetJsonString(dto);

            // Rename Metadata
            json = json.Replace("\"metadata_string\"", "\"metadata\"");
            return Post(requestUrl, json);
        }

        public ResponseDto Post<RequestDto, ResponseDto>(string requestUrl, RequestDto dto)
        {
            string response = Post(requestUrl, dto);
            return ReadResponse<ResponseDto>(response);
        }

        public void CheckIsOnline()
        {
            try
            {
                LogRequest("check is service online", null);

                var request = CreateRequest("", "HEAD");
                CheckConnection(request.Proxy);
                using var response = (HttpWebResponse)request.GetResponse();

                LogResponse((int)response.StatusCode, null);
            }
            catch (Exception e)
            {
                // Every failure here, including an HTTP error status thrown as WebException,
                // becomes NetworkException, and the error handler is not consulted.
                NetworkException ne = e is NetworkException ? (NetworkException)e : new NetworkException(e);
                WriteToLog(ne);
                throw ne;
            }
        }

        /// <summary>
        /// Turns an exception raised in a verb into a thrown exception: a WebException with an HTTP
        /// response has its body parsed into an ErrorDto for the error handler, and anything else
        /// is logged and rethrown.
        /// </summary>
        protected void HandleExceptionOnResponse(Exception originException)
        {
            HttpWebResponse response = null;
            WebException webException = null;

            if (originException is WebException)
            {
                webException = (WebException)originException;
                response = webException.Response as HttpWebResponse;

                if (response == null)
                {
                    // Server is unreachable
                    originException = new NetworkException(originException);
                }
            }

            // Non-web exceptions, such as NetworkException from CheckConnection or an IOException,
            // and every case without a handler, are rethrown as they are after logging.
            if (_errorHandler == null || response == null)
            {
                WriteToLog(originException);
                throw originException;
            }

            Dto.ErrorDto errorDto = null;
            var ser = new DataContractJsonSerializer(typeof(Dto.ErrorDto));
            // Read once: the response stream cannot be rewound for the raw text below.
            string responseContent = new StreamReader(response.GetResponseStream()).ReadToEnd();

            try
            {
                var stream = new MemoryStream(Encoding.UTF8.GetBytes(responseContent));
                // The error body must be valid JSON for ErrorDto, or ReadObject throws and the
                // raw text is used below.
                errorDto = (Dto.ErrorDto)ser.ReadObject(stream);
                if (errorDto != null)
                {
                    // A body that parses but has neither a code nor a message counts as
                    // unreadable, so the raw text is used instead.
                    if (errorDto.ErrorCode == null && errorDto.ErrorMessage == null)
                    {
                        errorDto = null;
                    }
                    else if (errorDto.StatusCode == default(HttpStatusCode))
                    {
                        // A StatusCode of 0 means the body carried no status, so the HTTP status
                        // is used; a parsed 400 body with a code then reaches the bad-request
                        // handler's map.
                        errorDto.StatusCode = response.StatusCode;
                    }
                }
            }
            catch (Exception e)
            {
                WriteToLog(e);
            }
            if (errorDto == null)
            {
                // This fallback has no code, so when the handler is HttpErrorHandlerController,
                // BaseCheck turns 400, 401, 404 and 500 into SoldeRoException with the raw text;
                // an HTML 404 page therefore becomes SoldeRoException, not APINotFoundException,
                // and any other status ends in UnknownSoldeRoException.
                errorDto = new Dto.ErrorDto()
                {
                    StatusCode = response.StatusCode,
                    ErrorMessage = responseContent
                };
            }

            // webException is non-null here, because a response only comes from a WebException.
            WriteToLog(webException, "error - " + (errorDto.ErrorCode ?? "null") + ", msg - " + errorDto.ErrorMessage);
            // The handler is expected to throw; if it returns, so does this method, and the
            // calling verb returns null.
            _errorHandler.HandleError(errorDto);
        }

        /// <summary>
        /// Only properties marked DataMember are included, including non-public ones; null values
        /// are skipped, and so is a value at its type's default when its DataMember has
        /// EmitDefaultValue false. Each value is escaped. Example: members page=2 and q=null give
        /// "url?page=2".
        /// </summary>
        protected string GetUrlWithParams<RequestDto>(string requestUrl, RequestDto dto)
        {
            var properties = dto.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).
             Where(p => p.GetCustomAttributes(typeof(DataMemberAttribute), true).Count() > 0);

            // For example, Get(url) passes an empty string, whose properties carry no DataMember,
            // so the url comes back without a '?'.
            if (properties.Count() == 0)
            {
                return requestUrl;
            }

            StringBuilder sb = new StringBuilder(requestUrl);
            sb.Append("?");

            // Tracks whether a parameter has been written, so that '&' goes only between
            // parameters; if every value is skipped, the result ends in a bare '?'.
            bool isParamWritten = false;

            foreach (var property in properties)
            {
                var member = (DataMemberAttribute)property.GetCustomAttributes(typeof(DataMemberAttribute), true)[0];
                var paramName = member.Name;

                var value = property.GetValue(dto);
                // The default is a boxed new instance for value types, such as 0 for UInt64, and
                // null for reference types; for a nullable property Activator.CreateInstance
                // returns null, so a null value is skipped as well.
                if (!member.EmitDefaultValue && Equals(value, property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null))
                {
                    continue;
                }
                // ToString uses the current culture, so dates and decimal numbers follow the
                // machine's locale.
                var paramValue = value?.ToString();
                if (paramValue != null)
                {
                    if (isParamWritten)
                    {
                        sb.Append("&");
                    }
                    sb.Append(paramName);
                    sb.Append("=");
                    // Only values are escaped, so "a b&c" becomes a%20b%26c; names are appended as
                    // given.
                    sb.Append(Uri.EscapeDataString(paramValue));
                    isParamWritten = true;
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Logging re-serializes the dto so the logger can mask password fields in the text; nothing
        /// is serialized while logging is off.
        /// </summary>
        protected void WriteToLog<RequestDto>(string requestUrl, RequestDto dto)
        {
            if (_configuration.IsLoggingEnabled)
            {
                LogRequest(requestUrl, GetJsonString(dto));
            }
        }

        protected void WriteToLog(Exception ex, string details = null)
        {
            if (_configuration.IsLoggingEnabled)
            {
                // When no details are given, the inner exception's message is logged as the
                // details, so a wrapper around a socket error logs the socket error's message.
                if (string.IsNullOrEmpty(details) && ex.InnerException != null)
                {
                    details = ex.InnerException.Message;
                }
                Logger.LogException(ex.GetType().FullName, ex.Message, details);
            }
        }

        /// <summary>
        /// The verbs log through these two, so a client whose configuration has logging off writes
        /// nothing even while another configuration has pointed the logger at a folder. The logger
        /// masks password values.
        /// </summary>
        private void LogRequest(string requestUrl, string details)
        {
            if (_configuration.IsLoggingEnabled)
            {
                // Underscores in the url are logged as spaces, so license_users appears in the log
                // as license users.
                Logger.LogRequest(requestUrl.Replace('_', ' '), details);
            }
        }

        private void LogResponse(int statusCode, string body)
        {
            if (_configuration.IsLoggingEnabled)
            {
                Logger.LogResponse(statusCode, body);
            }
        }

        protected void CheckConnection(IWebProxy proxy)
        {
            // The probe runs only when the proxy bypasses the service's base url, that is, when
            // requests go straight to the service; behind a proxy the method returns at once.
            if (!proxy.IsBypassed(new Uri(_configuration.BaseServiceUrl)))
            {
                return;
            }

            // TCP connect to the service's host and port with the configured timeout; any failure
            // at all is reported as no connection.

            // Network check
            try
            {
                using (var client = new TcpClient())
                {
                    // The bypass check above uses BaseServiceUrl, while the probe connects to the
                    // host and port of ServiceURL.
                    var address = new Uri(_configuration.ServiceURL);
                    var result = client.BeginConnect(address.Host, address.Port, null, null);

                    var ts = TimeSpan.Zero;
                    // 0 NetworkTimeout
                    if (_configuration.NetworkTimeout == 0)
                    {
                        // 100seconds default timeout
                        ts = TimeSpan.FromMilliseconds(WebRequest.CreateDefault(address).Timeout);
                    }
                    else
                    {
                        // For example, a NetworkTimeout of 30 waits up to 30 seconds for the TCP
                        // connect.
                        ts = TimeSpan.FromSeconds(_configuration.NetworkTimeout);
                    }
                    // WaitOne returns false on timeout, and the WebException thrown then is
                    // wrapped in NetworkException by the catch below.
                    var success = result.AsyncWaitHandle.WaitOne(ts);

                    if (!success)
                    {
                        throw new WebException("Network operation timed out.", WebExceptionStatus.Timeout);
                    }

                    // EndConnect rethrows a connect failure such as a refused connection;
                    // disposing the client closes the probe socket.
                    client.EndConnect(result);
                }
            }
            catch (Exception e)
            {
                // Callers receive NetworkException, which HandleExceptionOnResponse rethrows
                // without consulting the error handler.
                throw new NetworkException(e);
            }
        }

        /// <summary>
        /// Follows the same path as Post(string, string), with the PATCH method.
        /// </summary>
        public string Patch(string requestUrl, string dto)
        {
            try
            {
                LogRequest(requestUrl, dto);

                var request = CreateRequest(requestUrl, "PATCH");
                CheckConnection(request.Proxy);

                using (StreamWriter sw = new StreamWriter(request.GetRequestStream(), new UTF8Encoding(false)))
                {
                    sw.Write(dto);
                }

                using var response = (HttpWebResponse)request.GetResponse();
                int statusCode = (int)response.StatusCode;
                var responseParams = new StreamReader(response.GetResponseStream()).ReadToEnd();

                LogResponse(statusCode, responseParams);

                if (statusCode >= 200 && statusCode < 300)
                {
                    return responseParams;
                }
            }
            catch (Exception e)
            {
                HandleExceptionOnResponse(e);
            }
            return null;
        }

        public string Patch<RequestDto>(string requestUrl, RequestDto dto)
        {
            // Unlike Post<RequestDto>, no metadata_string rename is applied to the JSON.
            return Patch(requestUrl, GetJsonString(dto));
        }

        public ResponseDto Patch<RequestDto, ResponseDto>(string requestUrl, RequestDto dto)
        {
            string response = Patch(requestUrl, dto);
            return ReadResponse<ResponseDto>(response);
        }
    }
}
