using System.Runtime.Serialization;

namespace SoldeRo
{
    /// <summary>
    /// Filter request for listing users. Every member is optional and left out when null.
    /// </summary>
    [DataContract]
    public class ListUsersRequestDto : BaseListDto
    {
        [DataMember(Name = "true_email__icontains", IsRequired = false, EmitDefaultValue = false)]
        public string EmailContains { get; set; }

        [DataMember(Name = "true_email__iexact", IsRequired = false, EmitDefaultValue = false)]
        public string EmailExact { get; set; }

        /// <summary>
        /// Maps to "managing_orders__isnull", so true selects users with no managing orders,
        /// despite the property name.
        /// The null-check sense of "__isnull" is sent as given: true asks for users whose
        /// managing_orders is null.
        /// </summary>
        [DataMember(Name = "managing_orders__isnull", IsRequired = false, EmitDefaultValue = false)]
        public bool? ManagingOrders { get; set; }

        [DataMember(Name = "first_name__icontains", IsRequired = false, EmitDefaultValue = false)]
        public string FirstNameContains { get; set; }
        
        [DataMember(Name = "last_name__icontains", IsRequired = false, EmitDefaultValue = false)]
        public string LastNameContains { get; set; }

        [DataMember(Name = "phone__icontains", IsRequired = false, EmitDefaultValue = false)]
        public string PhoneContains { get; set; }
    }
}
