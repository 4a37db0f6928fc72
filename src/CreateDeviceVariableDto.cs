using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using System.ServiceModel.Security;

namespace SoldeRo
{
   /// <summary>
   /// Request body for a device variable. Null strings and a device of 0 are omitted from the
   /// payload rather than sent.
   /// </summary>
   [DataContract]
   public  class CreateDeviceVariableDto
   {
      /// <summary> ID of a device Variable will be associated with </summary>
      /// <remarks>
      /// Every member may be omitted; a zero device or null variable or value is simply not sent.
      /// </remarks>
      [DataMember(Name="device",IsRequired=false,EmitDefaultValue= false)]
      public ulong Device { get; set; }

      /// <summary> Variable Name </summary>
      [DataMember(Name="variable",IsRequired=false,EmitDefaultValue= false)]
      public string Variable { get; set; }

      /// <summary> Value of the variable </summary>
      [DataMember(Name="value",IsRequired=false,EmitDefaultValue= false)]
      public string Value { get; set; }
   }

}
