using System.Runtime.Serialization;

namespace SoldeRo
{
    /// <summary>
    /// Each static property builds a new instance, so Descending, which changes Value in place,
    /// only affects the object it is called on.
    /// </summary>
    public class OrderDevicesBy
    {
        private OrderDevicesBy(string value) => Value = value;

        public string Value { get; private set; }
        /// <summary>
        /// Each read of Descending prepends another "-", so reading it twice gives "--hostname"
        /// instead of "-hostname".
        /// </summary>
        public OrderDevicesBy Descending { get { Value = "-" + Value; return this; } }

        public static OrderDevicesBy Blacklisted => new OrderDevicesBy("blacklisted");
        public static OrderDevicesBy License => new OrderDevicesBy("license");
        public static OrderDevicesBy Hostname => new OrderDevicesBy("hostname");
        public static OrderDevicesBy HardwareId => new OrderDevicesBy("hardware_id");
    }

    [DataContract]
    public class ListDevicesRequestDto : BaseListDto
    {
        [DataMember(Name = "license", IsRequired = false, EmitDefaultValue = false)]
        public ulong? License { get; set; }

        [DataMember(Name = "blacklisted", IsRequired = false, EmitDefaultValue = false)]
        public bool? Blacklisted { get; set; }

        [DataMember(Name = "hostname", IsRequired = false, EmitDefaultValue = false)]
        public string Hostname { get; set; }

        [DataMember(Name = "hardware_id", IsRequired = false, EmitDefaultValue = false)]
        public string HardwareId { get; set; }

        /// <summary>
        /// The setter discards its value, so a deserialized order_by is lost; only Order drives
        /// what is sent, and a null Order leaves the field out.
        /// </summary>
        [DataMember(Name = "order_by", IsRequired = false, EmitDefaultValue = false)]
        public string OrderByString { get => Order?.Value; private set {/*IGNORED*/} }

        public OrderDevicesBy Order { get; set; }
    }
}
