using System.Runtime.Serialization;

namespace SoldeRo
{
    /// <summary>
    /// Sort key for product lists. IsArchived is the only key; Descending puts "-" in front, giving
    /// "-is_archived".
    /// </summary>
    public class OrderProductsBy
    {
        public string Value { get; private set; }

        public OrderProductsBy Descending
        {
            get { return new OrderProductsBy() { Value = "-" + this.Value }; }
        }

        public static OrderProductsBy IsArchived { get { return new OrderProductsBy { Value = "is_archived" }; } }
    }

	[DataContract]
	public class ListProductsRequestDto : BaseListDto
	{
        /// <summary>
        /// The setter ignores input; with no Order set, order_by is left out.
        /// Written from Order and left out when Order is null. With no setter, it is never read
        /// back.
        /// </summary>
        [DataMember(Name = "order_by", IsRequired = false, EmitDefaultValue = false)]
        public string OrderByString { get => Order?.Value; private set {/*IGNORED*/} }

		public OrderProductsBy Order { get; set; }

		/// <summary>
		/// Nullable so that false, meaning non-archived products, can be sent; null means no
		/// filter.
		/// Null omits the filter, while false is still sent to ask for non-archived products.
		/// </summary>
		[DataMember (Name = "is_archived", IsRequired = false, EmitDefaultValue = false)]
		public bool? IsArchived { get; set; }

		[DataMember(Name = "short_code", IsRequired = false, EmitDefaultValue = false)]
		public string ShortCode { get; set; }

    }
}
