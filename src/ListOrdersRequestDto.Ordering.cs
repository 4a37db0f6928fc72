using System.Runtime.Serialization;

namespace SoldeRo
{
    /// <summary>
    /// Ordering keys for order lists; each read of a static property returns a fresh instance.
    /// Sort key for order lists. Each static property builds a new instance, and Value can only be
    /// set inside this class, so keys come only from this list.
    /// </summary>
    public class OrderOrdersBy
    {
        private OrderOrdersBy(string value) => Value = value;

        public string Value { get; private set; }
        /// <summary>
        /// Puts "-" in front of the key, so StoreId.Descending gives "-store_id". Calling
        /// Descending twice gives "--store_id" and does not switch back to ascending.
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

    public partial class ListOrdersRequestDto : BaseListDto
    {
        /// <summary>
        /// Built from Order; a null Order leaves "order_by" out. Its setter does nothing, so this member
        /// is only written, never read back.
        /// The setter discards input, so only Order drives what is sent, and a null Order omits
        /// order_by.
        /// </summary>
        [DataMember(Name = "order_by", IsRequired = false, EmitDefaultValue = false)]
        public string OrderByString { get => Order?.Value; private set {/*IGNORED*/} }

        public OrderOrdersBy Order { get; set; }
    }
}
