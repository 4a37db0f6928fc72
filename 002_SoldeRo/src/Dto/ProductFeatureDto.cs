using Newtonsoft.Json;

namespace SoldeRo.Dto
{
    /// <summary>
    /// Feature record as the service returns it; each JSON key is bound by its attribute, so
    /// renaming a property leaves the wire format unchanged.
    /// </summary>
    public class ProductFeatureDto
    {
        [JsonProperty("id")]
        public ulong ID { get; set; }
        [JsonProperty("code")]
        public string Code { get; set; }
        [JsonProperty("name")]
        public string Name { get; set; }
        [JsonProperty("is_floating")]
        public bool IsFloating { get; set; }
    }
}
