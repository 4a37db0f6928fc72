using System;
using Newtonsoft.Json;

namespace SoldeRo.Dto
{
    /// <summary>
    /// Full customer record; JSON keys are snake_case and each is bound explicitly, so property
    /// names can change freely.
    /// </summary>
    public class CustomerDto
    {
        [JsonProperty("id")]
        public ulong ID { get; set; }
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
        [JsonProperty("reference")]
        public string Reference { get; set; }
        /// <summary>
        /// A missing timestamp deserializes to DateTime.MinValue rather than null, since the type
        /// is not nullable.
        /// </summary>
        [JsonProperty("created_at")]
        public DateTime CreatedAt { get; set; }
        [JsonProperty("updated_at")]
        public DateTime UpdatedAt { get; set; }
    }
}
