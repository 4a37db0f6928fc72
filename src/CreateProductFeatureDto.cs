using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using System.ServiceModel.Security;

namespace SoldeRo
{
   /// <summary>
   /// Request body for creating a product feature. Code and Type have no EmitDefaultValue = false,
   /// so they are always sent, as null when unset.
   /// </summary>
   [DataContract]
   public  partial class CreateProductFeatureDto
   {
      /// <summary> Feature code (unique) </summary>
      [DataMember(Name="code")]
      public string Code { get; set; }

      /// <summary> Feature Name </summary>
      [DataMember(Name="name",IsRequired=false,EmitDefaultValue= false)]
      public string Name { get; set; }

      /// <summary> Feature Types can be either Fixed or Consumable </summary>
      [DataMember(Name="feature_type")]
      public string Type { get; set; }

      /// <summary> Specify maximum consumption for Feature when it is Consumable </summary>
      /// <remarks>
      /// A zero here is omitted rather than sent, so a feature with no consumption cap cannot be
      /// requested as an explicit zero.
      /// </remarks>
      [DataMember(Name="max_consumption",IsRequired=false,EmitDefaultValue= false)]
      public long MaxConsumptions { get; set; }

      /// <summary> Specify if Feature is allowed to overced max consumptions </summary>
      [DataMember(Name="allow_overages",IsRequired=false,EmitDefaultValue= false)]
      public bool? AllowOverages { get; set; }

      /// <summary> Specify max allowed overages </summary>
      [DataMember(Name="max_overages",IsRequired=false,EmitDefaultValue= false)]
      public long MaxOverages { get; set; }

      /// <summary> Specify if consumption will be reset or recurring </summary>
      [DataMember(Name="reset_consumption",IsRequired=false,EmitDefaultValue= false)]
      public bool? ResetConsumption { get; set; }

      /// <summary> Specify product </summary>
      /// <remarks>
      /// Unlike the other ids, Product may be zero, and then it is dropped from the request.
      /// </remarks>
      [DataMember(Name="product",IsRequired=false,EmitDefaultValue= false)]
      public ulong Product { get; set; }
   }

}
