namespace SoldeRo.Http
{
    /// <summary>
    /// The HTTP verbs that the management services send through; BaseClient implements them.
    /// </summary>
    interface IWebApiClient
    {
        string Get(string requestUrl);
        string Get<RequestDto>(string requestUrl, RequestDto dto);
        string Post(string requestUrl, string dto);
        string Post<RequestDto>(string requestUrl, RequestDto dto);
        string Patch<RequestDto>(string requestUrl, RequestDto dto);
        string Delete(string requestUrl);
        void CheckIsOnline();
    }
}
