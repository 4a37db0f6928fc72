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
      /// The key is "Product" with a capital P, unlike the lowercase keys elsewhere. A value of 0
      /// is not sent.
      /// The member name here is capitalized, unlike the lowercase names in the other requests,
      /// and the wire name is taken exactly as written.
      /// </summary>
      [DataMember(Name="Product",IsRequired=false,EmitDefaultValue= false)]
      public ulong Product { get; set; }

   }
}
