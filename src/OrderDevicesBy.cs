/*
 * Wraps device sort keys as wire strings, where static members create each key and a private
 * constructor keeps other values out.
 */
namespace SoldeRo
{
   public class OrderDevicesBy
   {
      private OrderDevicesBy(string value)
      {
         Value = value;
      }

      public string Value { get; }

	
	   /// <summary>
	   /// Builds a new instance on each read, so Hostname.Descending.Value is "-hostname", and
	   /// reading Descending on that result gives "--hostname".
	   /// </summary>
	   public OrderDevicesBy Descending { get => new OrderDevicesBy($"-{this.Value}"); }

      public static OrderDevicesBy Blacklisted => new OrderDevicesBy("blacklisted");

      public static OrderDevicesBy License => new OrderDevicesBy("license");

      public static OrderDevicesBy Hostname => new OrderDevicesBy("hostname");

      public static OrderDevicesBy HardwareId => new OrderDevicesBy("hardware_id");
   }
}
