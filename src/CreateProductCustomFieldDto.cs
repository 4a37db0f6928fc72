using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using System.ServiceModel.Security;

namespace SoldeRo
{
   /// <summary>
   /// Request body for creating a product custom field. Members without EmitDefaultValue = false
   /// are always sent, so an unset name or default value goes out as null.
   /// </summary>
   [DataContract]
   public  partial class CreateProductCustomFieldDto
   {
      /// <summary> Variable default value </summary>
      /// <remarks>
      /// Custom field default value
      /// </remarks>
      [DataMember(Name="default_value")]
      public string DefaultValue { get; set; }

      /// <summary> Product ID to which Variable will be assigned </summary>
      /// <remarks>
      /// Product ID
      /// </remarks>
      [DataMember(Name="product")]
      public ulong Product { get; set; }

      /// <summary> Variable name </summary>
      /// <remarks>
      /// Custom field name
      /// </remarks>
      [DataMember(Name="name")]
      public string Name { get; set; }

      /// <summary> Description of Variable </summary>
      [DataMember(Name="description",IsRequired=false,EmitDefaultValue= false)]
      public string Description { get; set; }

      /// <summary> Variable type for validation </summary>
      /// <remarks>
      /// Custom field value type
      /// </remarks>
      [DataMember(Name="data_type")]
      public string ValueType { get; set; }
   }

}
