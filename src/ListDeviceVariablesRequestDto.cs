using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using System.ServiceModel.Security;

namespace SoldeRo
{
   /// <summary>
   /// Paging and filter for device variables. A limit, offset or device of 0 is the default and is
   /// not sent, so none of them can be set to 0.
   /// </summary>
   [DataContract]
   public  class ListDeviceVariablesRequestDto
   {
      /// <summary> Number of Variables to return </summary>
      /// <remarks>
      /// Zero limit or offset is omitted, so the first page cannot be asked for with an explicit
      /// offset of 0.
      /// </remarks>
      [DataMember(Name="limit",IsRequired=false,EmitDefaultValue= false)]
      public int Limit { get; set; }

      /// <summary> Offset of the first Variable </summary>
      [DataMember(Name="offset",IsRequired=false,EmitDefaultValue= false)]
      public int Offset { get; set; }

      /// <summary> Filter Variables by Device ID </summary>
      /// <remarks>
      /// A zero device id is omitted, so the request then carries no device filter.
      /// </remarks>
      [DataMember(Name="device",IsRequired=false,EmitDefaultValue= false)]
      public ulong Device { get; set; }
   }
}
