/*
 * Adds the customer's creation and update times, which Json.NET reads from the created_at and
 * updated_at keys.
 */
using System;
using Newtonsoft.Json;

namespace SoldeRo.Dto
{
    internal partial class CustomerDto
    {
        [JsonProperty("created_at")]
        public DateTime CreatedAt { get; set; }
        [JsonProperty("updated_at")]
        public DateTime UpdatedAt { get; set; }
    }
}
