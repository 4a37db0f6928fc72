using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using System.ServiceModel.Security;

namespace SoldeRo
{
   /// <summary>
   /// An unset Product (0) is left out, so the list is not filtered by product.
   /// </summary>
   [DataContract]
   public  class ListProductFieldsRequestDto: BaseListDto
   {
      /// <summary> Filter by product ID </summary>
      [DataMember(Name="product", EmitDefaultValue = false)]
      public ulong Product { get; set; }
   }
}
