using System;
using Newtonsoft.Json;

namespace SoldeRo.Dto
{
    /// <summary>
    /// Order record read from the service; it carries both a nested customer and older flat
    /// customer fields, and readers fall back to the flat ones.
    /// </summary>
    public class OrderInfoDto
    {
        [JsonProperty("id")]
        public UInt64 ID { get; set; }
        /// <summary>
        /// Unsigned 32-bit, matching Order.Company.
        /// </summary>
        [JsonProperty("company")]
        public uint Company { get; set; }
        /// <summary>
        /// The caller's own id for the order, echoed back by the service.
        /// </summary>
        [JsonProperty("store_id")]
        public string StoreId { get; set; }
        [JsonProperty("type")]
        public string Type { get; set; }
        [JsonProperty("is_test")]
        public bool IsTest { get; set; }
        [JsonProperty("is_trial")]
        public bool IsTrial { get; set; }
        /// <summary>
        /// Deserialized here but not copied onto Order by its record constructor.
        /// </summary>
        [JsonProperty("prevent_vm")]
        public bool PreventVm { get; set; }
        [JsonProperty("download_id")]
        public string DownloadID { get; set; }
        [JsonProperty("created_at")]
        public DateTime CreatedAt { get; set; }
        [JsonProperty("updated_at")]
        public DateTime UpdatedAt { get; set; }
        [JsonProperty("language")]
        public string Language { get; set; }
        /// <summary>
        /// Kept as a raw string; its contents are not parsed here.
        /// </summary>
        [JsonProperty("campaign_params")]
        public string CampaignParams { get; set; }

        /// <summary>
        /// Customer that ordered the product(s)
        /// </summary>
        [JsonProperty("customer")]
        public CustomerSummaryDto Customer { get; set; }

        /// <summary>
        /// Email of the customer that ordered the product(s)
        /// </summary>
        [Obsolete("Use Customer.Email instead")]
        [JsonProperty("customer_email")]
        public string CustomerEmail { get; set; }
        /// <summary>
        /// First name of the customer that ordered the product(s)
        /// </summary>
        [Obsolete("Use Customer.FirstName instead")]
        [JsonProperty("customer_first_name")]
        public string CustomerFirstName { get; set; }
        /// <summary>
        /// Last name of the customer that ordered the product(s)
        /// </summary>
        [Obsolete("Use Customer.LastName instead")]
        [JsonProperty("customer_last_name")]
        public string CustomerLastName { get; set; }
        /// <summary>
        /// Company name of the customer that ordered the product(s)
        /// </summary>
        [Obsolete("Use Customer.CompanyName instead")]
        [JsonProperty("customer_company")]
        public string CustomerCompany { get; set; }
        /// <summary>
        /// Phone number of the customer that ordered the product(s)
        /// </summary>
        [Obsolete("Use Customer.Phone instead")]
        [JsonProperty("customer_phone")]
        public string CustomerPhone { get; set; }
        /// <summary>
        /// Customer external reference.
        /// </summary>
        [Obsolete("Use Customer.Reference instead")]
        [JsonProperty("customer_reference")]
        public string CustomerReference { get; set; }

        /// <summary>
        /// Kept as a raw string, so structured JSON under this key would fail to deserialize into
        /// it.
        /// </summary>
        [JsonProperty("metadata")]
        public string Metadata { get; set; }

    }
}
