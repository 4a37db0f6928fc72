/*
 * Holds an organization's 64-bit id and name, which Json.NET maps from the id and name keys.
 */
using Newtonsoft.Json;

namespace SoldeRo.Dto
{
    public class OrganizationDto
    {
        [JsonProperty("id")]
        public ulong ID { get; set; }
        [JsonProperty("name")]
        public string Name { get; set; }
    }
}
