using System.Runtime.Serialization;

namespace SoldeRo
{
    /// <summary>
    /// Ordering keys for order lists; each read of a static property returns a fresh instance.
    /// </summary>
    public class OrderOrdersBy
    {
        private OrderOrdersBy(string value) => Value = value;

        public string Value { get; private set; }
        /// <summary>
        /// Each read prepends another "-", so reading Descending twice gives "--store_id" instead
        /// of "-store_id".
        /// </summary>
        public OrderOrdersBy Descending { get { Value = "-" + Value; return this; } }

        public static OrderOrdersBy StoreId => new OrderOrdersBy("store_id");
        public static OrderOrdersBy CreatedAt => new OrderOrdersBy("created_at");
        public static OrderOrdersBy UpdatedAt => new OrderOrdersBy("updated_at");
        public static OrderOrdersBy Type => new OrderOrdersBy("type");
        public static OrderOrdersBy Company => new OrderOrdersBy("company");
        public static OrderOrdersBy CustomerEmail => new OrderOrdersBy("customer_email");
        public static OrderOrdersBy CustomerFirstName => new OrderOrdersBy("customer_first_name");
        public static OrderOrdersBy CustomerLastName => new OrderOrdersBy("customer_last_name");
        /// <summary>
        /// This key uses a double underscore, unlike CustomerCompany and the other customer keys,
        /// and both forms are sent exactly as written.
        /// </summary>
        public static OrderOrdersBy CustomerCompanyName => new OrderOrdersBy("customer__company_name");
        public static OrderOrdersBy CustomerCompany => new OrderOrdersBy("customer_company");
        public static OrderOrdersBy CustomerReference => new OrderOrdersBy("customer_reference");
    }

    [DataContract]
    public class ListOrdersRequestDto : BaseListDto
    {
        /// <summary>
        /// The setter discards input, so only Order drives what is sent, and a null Order omits
        /// order_by.
        /// </summary>
        [DataMember(Name = "order_by", IsRequired = false, EmitDefaultValue = false)]
        public string OrderByString { get => Order?.Value; private set {/*IGNORED*/} }

        public OrderOrdersBy Order { get; set; }

        [DataMember(Name = "company", IsRequired = false, EmitDefaultValue = false)]
        public string Company { get; set; }

        [DataMember(Name = "customer_id", IsRequired = false, EmitDefaultValue = false)]
        public string CustomerId { get; set; }

        [DataMember(Name = "customer_email", IsRequired = false, EmitDefaultValue = false)]
        public string CustomerEmail { get; set; }

        /// <summary>
        /// Here "customer__email" has a double underscore while the neighboring filters use
        /// "customer_email"; the names are sent verbatim.
        /// </summary>
        [DataMember(Name = "customer__email__startswith", IsRequired = false, EmitDefaultValue = false)]
        public string CustomerEmailStartsWith { get; set; }

        [DataMember(Name = "customer_email__icontains", IsRequired = false, EmitDefaultValue = false)]
        public string CustomerEmailContains { get; set; }

        [DataMember(Name = "customer_company_name__icontains", IsRequired = false, EmitDefaultValue = false)]
        public string CustomerCompanyNameContains { get; set; }

        [DataMember(Name = "customer_company_name", IsRequired = false, EmitDefaultValue = false)]
        public string CustomerCompanyName { get; set; }

        [DataMember(Name = "customer__reference__icontains", IsRequired = false, EmitDefaultValue = false)]
        public string CustomerReferenceContains { get; set; }

        [DataMember(Name = "customer_name__icontains", IsRequired = false, EmitDefaultValue = false)]
        public string CustomerNameContains { get; set; }

        /// <summary>
        /// The ClientOrderId properties map to the "store_id" field family, despite their names.
        /// </summary>
        [DataMember(Name = "store_id", IsRequired = false, EmitDefaultValue = false)]
        public string ClientOrderId { get; set; }

        [DataMember(Name = "store_id__startswith", IsRequired = false, EmitDefaultValue = false)]
        public string ClientOrderIdStartsWith { get; set; }

        [DataMember(Name = "store_id__icontains", IsRequired = false, EmitDefaultValue = false)]
        public string ClientOrderIdContains { get; set; }

        /// <summary>
        /// Sent as one string under "customer_label__in"; any joining of several labels is up to
        /// the caller.
        /// </summary>
        [DataMember(Name = "customer_label__in", IsRequired = false, EmitDefaultValue = false)]
        public string CustomerLabel { get; set; }
    }
}
