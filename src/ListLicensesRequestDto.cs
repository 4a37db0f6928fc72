using System.Runtime.Serialization;

namespace SoldeRo
{
    /// <summary>
    /// Filter and sort request for listing licenses. With EmitDefaultValue false on a member, a
    /// null value is left out of the serialized request, so unset filters are simply absent.
    /// </summary>
    [DataContract]
    public class ListLicensesRequestDto : BaseListDto
    {
        /// <summary>
        /// Serialized form of Order. Only the getter exists, and DataContractSerializer needs a
        /// setter to read the member back, so this contract is for writing only.
        /// The setter ignores its value, so only Order decides what is sent; when Order is null the
        /// field is omitted.
        /// </summary>
        [DataMember (Name = "order_by", IsRequired = false, EmitDefaultValue = false)]
        public string OrderByString { get => Order?.Value; private set {/*IGNORED*/} }

        /// <summary>
        /// Not a DataMember itself, so it reaches the request only through OrderByString. A null
        /// Order leaves "order_by" out.
        /// </summary>
        public OrderLicensesBy Order { get; set; }

        /// <summary>
        /// A single nullable ulong, so this sends one id under an "__in" name.
        /// Despite the "__in" name, this holds one nullable id and cannot carry a list.
        /// </summary>
        [DataMember(Name = "id__in", IsRequired = false, EmitDefaultValue = false)]
        public ulong? IdIn { get; set; }

        [DataMember (Name = "license_key", IsRequired = false, EmitDefaultValue = false)]
        public string LicenseKey { get; set; }

        [DataMember (Name = "license_key__startswith", IsRequired = false, EmitDefaultValue = false)]
        public string LicenseKeyStartsWith { get; set; }

        [DataMember (Name = "license_key__icontains", IsRequired = false, EmitDefaultValue = false)]
        public string LicenseKeyContains { get; set; }

        [DataMember (Name = "order__store_id", IsRequired = false, EmitDefaultValue = false)]
        public string OrderStoreId { get; set; }

        [DataMember (Name = "order__store_id__startswith", IsRequired = false, EmitDefaultValue = false)]
        public string OrderStoreIdStartsWith { get; set; }

        [DataMember (Name = "order__store_id__icontains", IsRequired = false, EmitDefaultValue = false)]
        public string OrderStoreIdContains { get; set; }

        [DataMember(Name = "order__customer_account", IsRequired = false, EmitDefaultValue = false)]
        public string OrderCustomerAccount { get; set; }

        [DataMember(Name = "order__customer_account__name", IsRequired = false, EmitDefaultValue = false)]
        public string OrderCustomerAccountName { get; set; }

        [DataMember(Name = "order__customer_account__name__icontains", IsRequired = false, EmitDefaultValue = false)]
        public string OrderCustomerAccountNameContains { get; set; }

        [DataMember(Name = "order__customer_account__code", IsRequired = false, EmitDefaultValue = false)]
        public string OrderCustomerAccountCode { get; set; }

        [DataMember(Name = "order__customer_account__code__icontains", IsRequired = false, EmitDefaultValue = false)]
        public string OrderCustomerAccountCodeContains { get; set; }

        [DataMember (Name = "company", IsRequired = false, EmitDefaultValue = false)]
        public string Company { get; set; }

        [DataMember (Name = "customer_id", IsRequired = false, EmitDefaultValue = false)]
        public string CustomerId { get; set; }

        [DataMember (Name = "customer_email", IsRequired = false, EmitDefaultValue = false)]
        public string CustomerEmail { get; set; }

        [DataMember (Name = "customer_email__icontains", IsRequired = false, EmitDefaultValue = false)]
        public string CustomerEmailContains { get; set; }

        [DataMember (Name = "customer_company_name__icontains", IsRequired = false, EmitDefaultValue = false)]
        public string CustomerCompanyNameContains { get; set; }

        [DataMember (Name = "customer__reference__icontains", IsRequired = false, EmitDefaultValue = false)]
        public string CustomerReferenceContains { get; set; }
        
        [DataMember(Name = "customer_name__icontains", IsRequired = false, EmitDefaultValue = false)]
        public string CustomerNameContains { get; set; }

        /// <summary>
        /// Unlike the other members, this has the defaults IsRequired false and EmitDefaultValue
        /// true; a null value is still left out of the query string.
        /// </summary>
        [DataMember(Name = "customer__account__code")]
        public string CustomerAccountCode { get; set; }

        [DataMember (Name = "note__icontains", IsRequired = false, EmitDefaultValue = false)]
        public string NoteContains { get; set; }

        [DataMember(Name = "license_users__true_email__icontains", IsRequired = false, EmitDefaultValue = false)]
        public string LicenseUserEmailContains { get; set; }

        /// <summary>
        /// Nullable so that false can be sent. Null leaves the member out, while false is written
        /// because it differs from the null default.
        /// As a nullable bool, false is still sent; only null omits the filter.
        /// </summary>
        [DataMember(Name = "license_key__isnull", IsRequired = false, EmitDefaultValue = false)]
        public bool? LicenseKeyIsNull { get; set; }

        /// <summary>
        /// Null means no filter on floating licenses; true and false are both sent.
        /// Null omits the filter, while true and false are both sent.
        /// </summary>
        [DataMember(Name = "is_any_floating", IsRequired = false, EmitDefaultValue = false)]
        public bool? IsAnyFloating { get; set; }

        /// <summary>
        /// Null leaves the filter out; false is sent and so differs from not filtering.
        /// </summary>
        [DataMember(Name = "enabled", IsRequired = false, EmitDefaultValue = false)]
        public bool? Enabled { get; set; }
    }
}
