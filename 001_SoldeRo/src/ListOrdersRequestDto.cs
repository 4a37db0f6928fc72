using System;
using System.Runtime.Serialization;

namespace SoldeRo
{
    /// <summary>
    /// Sort key for order lists. Each static property builds a new instance, and Value can only be
    /// set inside this class, so keys come only from this list.
    /// </summary>
    public class OrderOrdersBy
    {
        public string Value { get; private set; }

        /// <summary>
        /// Puts "-" in front of the key, so StoreId.Descending gives "-store_id". Calling
        /// Descending twice gives "--store_id" and does not switch back to ascending.
        /// </summary>
        public OrderOrdersBy Descending
        {
            get { return new OrderOrdersBy { Value = "-" + this.Value }; }
        }

        public static OrderOrdersBy StoreId { get { return new OrderOrdersBy { Value = "store_id" }; } }
        public static OrderOrdersBy CreatedAt { get { return new OrderOrdersBy { Value = "created_at" }; } }
        public static OrderOrdersBy UpdatedAt { get { return new OrderOrdersBy { Value = "updated_at" }; } }
        public static OrderOrdersBy Type { get { return new OrderOrdersBy { Value = "type" }; } }
        public static OrderOrdersBy Company { get { return new OrderOrdersBy { Value = "company" }; } }
        public static OrderOrdersBy CustomerEmail { get { return new OrderOrdersBy { Value = "customer_email" }; } }
        public static OrderOrdersBy CustomerFirstName { get { return new OrderOrdersBy { Value = "customer_first_name" }; } }
        public static OrderOrdersBy CustomerLastName { get { return new OrderOrdersBy { Value = "customer_last_name" }; } }
        public static OrderOrdersBy CustomerCompanyName { get { return new OrderOrdersBy { Value = "customer_company_name" }; } }
        public static OrderOrdersBy CustomerCompany { get { return new OrderOrdersBy { Value = "customer_company" }; } }
        public static OrderOrdersBy CustomerReference { get { return new OrderOrdersBy { Value = "customer_reference" }; } }
    }

    [DataContract]
    public class ListOrdersRequestDto : BaseListDto
    {
        /// <summary>
        /// Serialized from Order; a null Order leaves "order_by" out. With no setter, this member
        /// is only written, never read back.
        /// </summary>
        [DataMember(Name = "order_by", IsRequired = false, EmitDefaultValue = false)]
        public string OrderByString
        {
            get { return this.Order != null ? this.Order.Value : null; }
        }

        public OrderOrdersBy Order { get; set; }

        [DataMember(Name = "company", IsRequired = false, EmitDefaultValue = false)]
        public string Company { get; set; }

        [DataMember(Name = "customer_id", IsRequired = false, EmitDefaultValue = false)]
        public string CustomerId { get; set; }

        [DataMember(Name = "customer_email", IsRequired = false, EmitDefaultValue = false)]
        public  string CustomerEmail { get; set; }

        /// <summary>
        /// Note the double underscore in "customer__email", which differs from "customer_email"
        /// used by the other email filters.
        /// </summary>
        [DataMember(Name = "customer__email__startswith", IsRequired = false, EmitDefaultValue = false)]
        public  string CustomerEmailStartsWith { get; set; }

        [DataMember(Name = "customer_email__icontains", IsRequired = false, EmitDefaultValue = false)]
        public  string CustomerEmailContains { get; set; }

        [DataMember(Name = "customer_company_name__icontains", IsRequired = false, EmitDefaultValue = false)]
        public string CustomerCompanyNameContains { get; set; }
        
        [DataMember(Name = "customer_company_name", IsRequired = false, EmitDefaultValue = false)]
        public string CustomerCompanyName { get; set; }

        [DataMember(Name = "customer__reference__icontains", IsRequired = false, EmitDefaultValue = false)]
        public  string CustomerReferenceContains { get; set; }
        
        [DataMember(Name = "customer_name__icontains", IsRequired = false, EmitDefaultValue = false)]
        public string CustomerNameContains { get; set; }

        /// <summary>
        /// The property is named ClientOrderId, but the wire name is "store_id".
        /// </summary>
        [DataMember(Name = "store_id", IsRequired = false, EmitDefaultValue = false)]
        public string ClientOrderId { get; set; }

        [DataMember(Name = "store_id__startswith", IsRequired = false, EmitDefaultValue = false)]
        public  string ClientOrderIdStartsWith { get; set; }

        [DataMember(Name = "store_id__icontains", IsRequired = false, EmitDefaultValue = false)]
        public  string ClientOrderIdContains { get; set; }

        /// <summary>
        /// The wire name ends in "__in", but the value is a single string passed as is.
        /// </summary>
        [DataMember(Name = "customer_label__in", IsRequired = false, EmitDefaultValue = false)]
        public string CustomerLabel { get; set; }
    }
}
