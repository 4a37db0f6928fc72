/*
 * Adds the feature's unsigned 64-bit id, which Json.NET reads from the id key.
 */
using Newtonsoft.Json;

namespace SoldeRo.Dto
{
    internal partial class ProductFeatureDto
    {
        [JsonProperty("id")]
        public ulong ID { get; set; }
    }
}
