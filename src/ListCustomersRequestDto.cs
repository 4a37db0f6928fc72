using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using System.ServiceModel.Security;

namespace SoldeRo
{
   /// <summary>
   /// Filters for listing customers. The __icontains, __startswith and __exact suffixes are part of
   /// the wire key names the service matches on. Unset filters are omitted.
   /// Each filter is sent only when set; null strings and a zero license are omitted, so an unset
   /// request filters on nothing beyond the base list fields.
   /// </summary>
   [DataContract]
   public  class ListCustomersRequestDto: BaseListDto
   {
      /// <summary>
      /// A License of 0 is the default and is not sent, so 0 cannot be used as a filter value.
      /// </summary>
      [DataMember(Name="license",IsRequired=false,EmitDefaultValue= false)]
      public ulong License { get; set; }

      /// <summary>
      /// The value is passed through as one string, so several labels must already be joined in
      /// the form the service expects.
      /// </summary>
      [DataMember(Name="label__in",IsRequired=false,EmitDefaultValue= false)]
      public string LabelIn { get; set; }

      /// <summary>
      /// Key "email" without a suffix, so this is the exact-match filter, unlike the suffixed email
      /// keys.
      /// </summary>
      [DataMember(Name="email",IsRequired=false,EmitDefaultValue= false)]
      public string EmailExact { get; set; }

      [DataMember(Name="email__icontains",IsRequired=false,EmitDefaultValue= false)]
      public string EmailContains { get; set; }

      [DataMember(Name="email__startswith",IsRequired=false,EmitDefaultValue= false)]
      public string EmailStartsWith { get; set; }

      [DataMember(Name="company_name__icontains",IsRequired=false,EmitDefaultValue= false)]
      public string CompanyNameContains { get; set; }

      [DataMember(Name="first_name__icontains",IsRequired=false,EmitDefaultValue= false)]
      public string FirstNameContains { get; set; }

      [DataMember(Name="last_name__icontains",IsRequired=false,EmitDefaultValue= false)]
      public string LastNameContains { get; set; }

      [DataMember(Name="phone__icontains",IsRequired=false,EmitDefaultValue= false)]
      public string PhoneContains { get; set; }

      [DataMember(Name="reference__exact",IsRequired=false,EmitDefaultValue= false)]
      public string ReferenceExact { get; set; }

      [DataMember(Name="reference__icontains",IsRequired=false,EmitDefaultValue= false)]
      public string ReferenceContains { get; set; }

      [DataMember(Name="reference__startswith",IsRequired=false,EmitDefaultValue= false)]
      public string ReferenceStartsWith { get; set; }
   }
}
