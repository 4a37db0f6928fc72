using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using System.ServiceModel.Security;

namespace SoldeRo
{
   /// <summary>
   /// No EmitDefaultValue = false, so Product is always sent, and an unset value goes out as 0.
   /// </summary>
   [DataContract]
   public  class ListProductFieldsRequestDto: BaseListDto
   {
      /// <summary> Filter by product ID </summary>
      /// <remarks>
      /// This member has no EmitDefaultValue = false, so a zero product is still sent.
      /// </remarks>
      [DataMember(Name="product")]
      public ulong Product { get; set; }
   }
}
