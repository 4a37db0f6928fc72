using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using System.ServiceModel.Security;

namespace SoldeRo
{
   /// <summary>
   /// An unset License (0) is left out, so the list is not filtered by license.
   /// </summary>
   [DataContract]
   public  class ListCustomFieldsRequestDto: BaseListDto
   {
      /// <summary> Filter by license ID </summary>
      [DataMember(Name="license", EmitDefaultValue = false)]
      public ulong License { get; set; }
   }

}
