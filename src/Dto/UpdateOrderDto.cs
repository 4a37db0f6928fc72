using System.Runtime.Serialization;

namespace SoldeRo.Dto
{
    /// <summary>
    /// Order update payload; unset optional members are left out.
    /// Request body for editing an order.
    /// </summary>
    [DataContract]
    partial class UpdateOrderDto
    {
        /// <summary>
        /// Store ID.
        /// </summary>
        [DataMember(Name = "store_id", EmitDefaultValue = false, IsRequired = false)]
        public string StoreId { get; set; }

        /// <summary>
        /// Order type..
        /// </summary>
        [DataMember(Name ="type")]
        public string Type { get; set; }

        /// <summary>
        /// Always written, so a null IsTest is sent as explicit null.
        /// Is order test?
        /// </summary>
        [DataMember(Name = "is_test")]
        public bool? IsTest { get; set; }

        /// <summary>
        /// Nullable, so null means omit rather than sending false.
        /// Is order trial?
        /// </summary>
        [DataMember(Name = "is_trial", EmitDefaultValue = false, IsRequired = false)]
        public bool? IsTrial { get; set; }

        /// <summary>
        /// Type, is_test and language are always written, as null when unset; the other fields are left
        /// out when null or default.
        /// </summary>
        [DataMember(Name = "download_id", EmitDefaultValue = false, IsRequired = false)]
        public string DownloadID { get; set; }

        [DataMember(Name = "language")]
        public string Language { get; set; }

        [DataMember(Name = "campaign_params", EmitDefaultValue = false, IsRequired = false)]
        public string CampaignParams { get; set; }

        [DataMember(Name = "customer_reference", EmitDefaultValue = false, IsRequired = false)]
        public string CustomerReference { get; set; }

        /// <summary>
        /// Customer id zero is omitted from the request.
        /// </summary>
        [DataMember(Name = "customer", EmitDefaultValue = false, IsRequired = false)]
        public ulong Customer { get; set; }
    }
}
