using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using System.ServiceModel.Security;

namespace SoldeRo
{
   [DataContract]
   public  class ListInstallationFilesRequestDto: BaseListDto
   {
      /// <summary>
      /// The key is "product", as in the other requests. A value of 0
      /// is not sent.
      /// </summary>
      [DataMember(Name="product",IsRequired=false,EmitDefaultValue= false)]
      public ulong Product { get; set; }

   }
}
