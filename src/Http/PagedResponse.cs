using SoldeRo.Utils;

namespace SoldeRo.Http
{
    /// <summary>
    /// A GET reply read by BaseClient.GetPaged: the JSON body and the count the server reports
    /// for the whole listing.
    /// </summary>
    internal class PagedResponse
    {
        public const string TotalCountHeader = "X-Total-Count";

        private readonly string _content;

        public PagedResponse(string content, int totalCount)
        {
            _content = content;
            TotalCount = totalCount;
        }

        public int TotalCount { get; }

        public T GetContent<T>()
        {
            return Serializer.Deserialize<T>(_content);
        }
    }
}
