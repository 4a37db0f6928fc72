using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using System.ServiceModel.Security;

namespace SoldeRo
{
   /// <summary>
   /// No EmitDefaultValue = false, so License is always sent, and an unset value goes out as 0.
   /// </summary>
   [DataContract]
   public  class ListCustomFieldsRequestDto: BaseListDto
   {
      /// <summary> Filter by license ID </summary>
      /// <remarks>
      /// This member has no EmitDefaultValue = false, so a zero license is still sent.
      /// </remarks>
      [DataMember(Name="license")]
      public ulong License { get; set; }
   }

}
