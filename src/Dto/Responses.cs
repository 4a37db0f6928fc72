/*
 * Data contracts for paged list replies and for orders, both the payload that creates an order and
 * the order records read back. The paged types share count, next, previous and results; the two
 * typed ones mark every member optional, while the generic one writes all four even when null or
 * zero. OrderDetailedInfoDto extends OrderInfoDto, so it carries every base member and adds the
 * nested items, each holding its licenses.
 */
using System;
using System.Runtime.Serialization;

namespace SoldeRo.Dto {
    [DataContract]
    internal class ListLicensesResponseDto {
        [DataMember(Name = "count", IsRequired = false, EmitDefaultValue = false)]
        public uint Count { get; set; }

        /// <summary>
        /// Next and Previous hold whatever link text the reply carries; null means the key was
        /// absent or null.
        /// </summary>
        [DataMember(Name = "next", IsRequired = false, EmitDefaultValue = false)]
        public string Next { get; set; }

        [DataMember(Name = "previous", IsRequired = false, EmitDefaultValue = false)]
        public string Previous { get; set; }

        /// <summary>
        /// A missing results key leaves this array null, not empty, so callers must check before
        /// iterating.
        /// </summary>
        [DataMember(Name = "results", IsRequired = false, EmitDefaultValue = false)]
        public LicenseDto[] Results { get; set; }
    }

    [DataContract]
    internal class ListOrdersResponseDto {
        [DataMember(Name = "count", IsRequired = false, EmitDefaultValue = false)]
        public uint Count { get; set; }

        [DataMember(Name = "next", IsRequired = false, EmitDefaultValue = false)]
        public string Next { get; set; }

        [DataMember(Name = "previous", IsRequired = false, EmitDefaultValue = false)]
        public string Previous { get; set; }

        [DataMember(Name = "results", IsRequired = false, EmitDefaultValue = false)]
        public OrderInfoDto[] Results { get; set; }
    }

    /// <summary>
    /// Generic page wrapper; these members keep the default EmitDefaultValue, so a null Next or
    /// Previous is written as null instead of being dropped.
    /// </summary>
    [DataContract]
    internal class ListResponseDto<T> {
        [DataMember(Name = "count")]
        public uint Count { get; set; }

        [DataMember(Name = "next")]
        public string Next { get; set; }

        [DataMember(Name = "previous")]
        public string Previous { get; set; }

        [DataMember(Name = "results")]
        public T[] Results { get; set; }
    }

    [DataContract]
    internal class NewOrderDto {
        /// <summary>
        /// The id is a string here, unlike the ulong ID of the order records read back.
        /// </summary>
        [DataMember(Name = "id")]
        public string ID { get; set; }

        [DataMember(Name = "order_type")]
        public string Type { get; set; }

        [DataMember(Name = "language")]
        public string Language { get; set; }

        /// <summary>
        /// These plain bools have no EmitDefaultValue setting, so false is always written.
        /// </summary>
        [DataMember(Name = "append")]
        public bool ShouldAppend { get; set; }

        [DataMember(Name = "is_test")]
        public bool IsTest { get; set; }

        [DataMember(Name = "is_trial")]
        public bool IsTrial { get; set; }

        [DataMember(Name = "campaign_params", IsRequired = false, EmitDefaultValue = false)]
        public string CampaignParams { get; set; }

        [DataMember(Name = "download_id", IsRequired = false, EmitDefaultValue = false)]
        public string DownloadID { get; set; }

        [DataMember(Name = "customer", IsRequired = false, EmitDefaultValue = false)]
        public CustomerDto Customer { get; set; }

        /// <summary>
        /// Nullable so that null leaves the key out, while an explicit false is still sent.
        /// </summary>
        [DataMember(Name = "prevent_vm", IsRequired = false, EmitDefaultValue = false)]
        public bool? PreventVM { get; set; }

        /// <summary>
        /// Written even when null, since this member keeps the default settings; each item names
        /// one product code with its license details.
        /// </summary>
        [DataMember(Name = "items")]
        public NewOrderItemDto[] Items { get; set; }

        [DataMember(Name = "metadata", IsRequired = false, EmitDefaultValue = false)]
        public string Metadata { get; set; }
    }

    [DataContract]
    internal class NewOrderItemDto {
        [DataMember(Name = "product_code")]
        public string ProductCode { get; set; }

        [DataMember(Name = "licenses")]
        public LicenseDetails[] Licenses { get; set; }

        [DataMember(Name = "note", IsRequired = false, EmitDefaultValue = false)]
        public string Note { get; set; }
    }

    [DataContract]
    internal partial class OrderInfoDto {
        /// <summary>
        /// Order record as read back; ID keeps the default settings, so it is written even when 0.
        /// </summary>
        [DataMember(Name = "id")]
        public ulong ID { get; set; }

        /// <summary>
        /// Customer that ordered the product(s)
        /// </summary>
        [DataMember(Name = "customer", IsRequired = false, EmitDefaultValue = false)]
        public CustomerDto Customer { get; set; }

        [DataMember(Name = "created_at", IsRequired = false, EmitDefaultValue = false)]
        public string CreatedAtStr { get; set; }

        /// <summary>
        /// Parses on every read; a null CreatedAtStr throws, and a string with Z or an offset is
        /// converted to local time.
        /// </summary>
        public DateTime CreatedAt => DateTime.Parse(CreatedAtStr);

        [DataMember(Name = "updated_at", IsRequired = false, EmitDefaultValue = false)]
        public string UpdatedAtStr { get; set; }

        public DateTime UpdatedAt => DateTime.Parse(UpdatedAtStr);

        [DataMember(Name = "store_id", IsRequired = false, EmitDefaultValue = false)]
        public string StoreId { get; set; }

        /// <summary>
        /// Type and Language keep the default settings, so null is written rather than omitted.
        /// </summary>
        [DataMember(Name = "type")]
        public string Type { get; set; }

        /// <summary>
        /// Email of the customer that ordered the product(s)
        /// </summary>
        [Obsolete("Use Customer.Email instead")]
        [DataMember(Name = "customer_email", IsRequired = false, EmitDefaultValue = false)]
        public string CustomerEmail { get; set; }

        /// <summary>
        /// IsTest is always written, whereas IsTrial below is dropped when false, so a reader finds
        /// IsTrial false whenever the key is absent.
        /// </summary>
        [DataMember(Name = "is_test")]
        public bool IsTest { get; set; }

        [DataMember(Name = "is_trial", IsRequired = false, EmitDefaultValue = false)]
        public bool IsTrial { get; set; }

        [DataMember(Name = "download_id", IsRequired = false, EmitDefaultValue = false)]
        public string DownloadID { get; set; }

        [DataMember(Name = "language")]
        public string Language { get; set; }

        [DataMember(Name = "campaign_params", IsRequired = false, EmitDefaultValue = false)]
        public string CampaignParams { get; set; }

        /// <summary>
        /// First name of the customer that ordered the product(s)
        /// </summary>
        [Obsolete("Use Customer.FirstName instead")]
        [DataMember(Name = "customer_first_name", IsRequired = false, EmitDefaultValue = false)]
        public string CustomerFirstName { get; set; }

        /// <summary>
        /// Last name of the customer that ordered the product(s)
        /// </summary>
        [Obsolete("Use Customer.LastName instead")]
        [DataMember(Name = "customer_last_name", IsRequired = false, EmitDefaultValue = false)]
        public string CustomerLastName { get; set; }

        /// <summary>
        /// Numeric identifier, distinct from CustomerCompany which carries a name string; 0 is not
        /// serialized.
        /// Unsigned 32-bit, matching Order.Company.
        /// </summary>
        [DataMember(Name = "company", IsRequired = false, EmitDefaultValue = false)]
        public uint Company { get; set; }

        /// <summary>
        /// Dropped when false, so only a true value reaches the wire.
        /// </summary>
        [DataMember(Name = "has_active_licenses", IsRequired = false, EmitDefaultValue = false)]
        public bool HasActiveLicenses { get; set; }

        /// <summary>
        /// Customer external reference.
        /// </summary>
        [Obsolete("Use Customer.Reference instead")]
        [DataMember(Name = "customer_reference", IsRequired = false, EmitDefaultValue = false)]
        public string CustomerReference { get; set; }

        /// <summary>
        /// Company name of the customer that ordered the product(s)
        /// </summary>
        [Obsolete("Use Customer.CompanyName instead")]
        [DataMember(Name = "customer_company", IsRequired = false, EmitDefaultValue = false)]
        public string CustomerCompany { get; set; }

        /// <summary>
        /// Phone number of the customer that ordered the product(s)
        /// </summary>
        [Obsolete("Use Customer.Phone instead")]
        [DataMember(Name = "customer_phone", IsRequired = false, EmitDefaultValue = false)]
        public string CustomerPhone { get; set; }

        /// <summary>
        /// The wire key is metadata_string while the property is Metadata; NewOrderDto sends its
        /// own metadata text under the key metadata.
        /// </summary>
        [DataMember(Name = "metadata_string", IsRequired = false, EmitDefaultValue = false)]
        public string Metadata { get; set; }
    }

    [DataContract]
    internal class OrderItemsDto {
        [DataMember(Name = "id")]
        public ulong ID { get; set; }

        [DataMember(Name = "product_id")]
        public ulong ProductID { get; set; }

        /// <summary>
        /// Licenses stays null when the key is missing.
        /// </summary>
        [DataMember(Name = "licenses", IsRequired = false, EmitDefaultValue = false)]
        public LicenseDto[] Licenses { get; set; }
    }

    [DataContract]
    internal class OrderDetailedInfoDto : OrderInfoDto {
        /// <summary>
        /// Added on top of all OrderInfoDto members; a missing order_items key leaves the array
        /// null.
        /// </summary>
        [DataMember(Name = "order_items", IsRequired = false, EmitDefaultValue = false)]
        public OrderItemsDto[] OrderItems { get; set; }
    }
}
