using System.Runtime.Serialization;

namespace SoldeRo
{
    public class OrderProductsBy
    {
        private OrderProductsBy(string value) => Value = value;

        public string Value { get; private set; }
        /// <summary>
        /// Value is mutated in place, so reading Descending more than once stacks "-" prefixes.
        /// </summary>
        public OrderProductsBy Descending { get { Value = "-" + Value; return this; } }

        public static OrderProductsBy IsArchived => new OrderProductsBy("is_archived");
    }

    [DataContract]
    public class ListProductsRequestDto : BaseListDto
    {
        /// <summary>
        /// The setter ignores input; with no Order set, order_by is left out.
        /// </summary>
        [DataMember(Name = "order_by", IsRequired = false, EmitDefaultValue = false)]
        public string OrderByString { get => Order?.Value; private set {/*IGNORED*/} }

        public OrderProductsBy Order { get; set; }

        /// <summary>
        /// Null omits the filter, while false is still sent to ask for non-archived products.
        /// </summary>
        [DataMember(Name = "is_archived", IsRequired = false, EmitDefaultValue = false)]
        public bool? IsArchived { get; set; }

        [DataMember(Name = "short_code", IsRequired = false, EmitDefaultValue = false)]
        public string ShortCode { get; set; }
    }
}
