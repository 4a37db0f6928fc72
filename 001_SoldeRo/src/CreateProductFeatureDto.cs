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
   public  class CreateProductFeatureDto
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

      /// <summary> Specify periods of use: once or daily (per metering period and feature is reset daily), monthly (per metering period and feature is reset monthly), yearly (per metering period and feature is reset yearly)  </summary>
      [DataMember(Name="consumption_period",IsRequired=false,EmitDefaultValue= false)]
      public string ConsumptionPeriodStr { get; set; }

      /// <summary>
      /// Not a DataMember, so this is never serialized by the contract serializer. Only
      /// ConsumptionPeriodStr reaches the payload.
      /// </summary>
      public ConsumptionPeriod ConsumptionPeriod { get; set; }

      /// <summary> Specify product </summary>
      [DataMember(Name="product",IsRequired=false,EmitDefaultValue= false)]
      public ulong Product { get; set; }
   }

}
