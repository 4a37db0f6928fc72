/*
 * Carries a customer's id, email, first and last name, company and phone. Json.NET binds each
 * property to the snake_case key named in its JsonProperty attribute.
 */
using Newtonsoft.Json;

namespace SoldeRo.Dto
{
    public class CustomerSummaryDto
    {
        [JsonProperty("id")]
        public uint ID { get; set; }

        [JsonProperty("email")]
        public string Email { get; set; }
        [JsonProperty("first_name")]
        public string FirstName { get; set; }
        [JsonProperty("last_name")]
        public string LastName { get; set; }
        [JsonProperty("company_name")]
        public string CompanyName { get; set; }
        [JsonProperty("phone")]
        public string Phone { get; set; }
    }
}
