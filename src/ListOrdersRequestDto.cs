using System;
using System.Runtime.Serialization;

namespace SoldeRo
{
    [DataContract]
    public partial class ListOrdersRequestDto : BaseListDto
    {
        [DataMember(Name = "company", IsRequired = false, EmitDefaultValue = false)]
        public string Company { get; set; }

        [DataMember(Name = "customer_id", IsRequired = false, EmitDefaultValue = false)]
        public string CustomerId { get; set; }

        [DataMember(Name = "customer_email", IsRequired = false, EmitDefaultValue = false)]
        public  string CustomerEmail { get; set; }

        /// <summary>
        /// Note the double underscore in "customer__email", which differs from "customer_email"
        /// used by the other email filters.
        /// Here "customer__email" has a double underscore while the neighboring filters use
        /// "customer_email"; the names are sent verbatim.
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
        /// The ClientOrderId properties map to the "store_id" field family, despite their names.
        /// </summary>
        [DataMember(Name = "store_id", IsRequired = false, EmitDefaultValue = false)]
        public string ClientOrderId { get; set; }

        [DataMember(Name = "store_id__startswith", IsRequired = false, EmitDefaultValue = false)]
        public  string ClientOrderIdStartsWith { get; set; }

        [DataMember(Name = "store_id__icontains", IsRequired = false, EmitDefaultValue = false)]
        public  string ClientOrderIdContains { get; set; }

        /// <summary>
        /// The wire name ends in "__in", but the value is a single string passed as is.
        /// Sent as one string under "customer_label__in"; any joining of several labels is up to
        /// the caller.
        /// </summary>
        [DataMember(Name = "customer_label__in", IsRequired = false, EmitDefaultValue = false)]
        public string CustomerLabel { get; set; }
    }
}
