using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using System.ServiceModel.Security;

namespace SoldeRo
{
   /// <summary>
   /// Filters for listing devices. License and Blacklisted are nullable so that 0 and false can be
   /// sent. Only null is omitted.
   /// </summary>
   [DataContract]
   public  class ListDevicesRequestDto: BaseListDto
   {
      [DataMember(Name="license",IsRequired=false,EmitDefaultValue= false)]
      public ulong? License { get; set; }

      [DataMember(Name="blacklisted",IsRequired=false,EmitDefaultValue= false)]
      public bool? Blacklisted { get; set; }

      [DataMember(Name="hostname",IsRequired=false,EmitDefaultValue= false)]
      public string Hostname { get; set; }

      [DataMember(Name="hardware_id",IsRequired=false,EmitDefaultValue= false)]
      public string HardwareId { get; set; }

      /// <summary>
      /// Only the string form is serialized. A null order leaves order_by out entirely.
      /// </summary>
      private OrderDevicesBy _orderBy;

      /// <summary>
      /// The setter discards its value, so a deserialized order_by is lost; only Order drives
      /// what is sent, and a null Order leaves the field out.
      /// </summary>
      //
      // Summary:
      //     Property exists only for serialization.
      [DataMember(Name = "order_by", IsRequired = false, EmitDefaultValue = false)]
      public string OrderByString { get => Order?.Value; private set {/*IGNORED*/} }

      //
      // Summary:
      //     Specify device request sort order
      public OrderDevicesBy Order {
         get => this._orderBy; 
         set => _orderBy = value;
      }
   }
}
