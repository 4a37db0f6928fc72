using System;
using System.Runtime.Serialization;

namespace SoldeRo.Dto
{
    /// <summary>
    /// One activation event as returned by the service. Defaults are omitted when serialized.
    /// </summary>
    [DataContract]
    class ActivationHistoryDto
    {
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "id")]
        public UInt64 Id { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "action")]
        public string Action { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "ts")]
        public string TimeStr { get; set; }

        /// <summary>
        /// Parsed on every read from the raw "ts" string, and not stored.
        /// </summary>
        public DateTime Time { get { return Utils.DateTimeHelper.ParseDate(TimeStr); } }

        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "license")]
        public UInt64 License { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "device")]
        public DeviceDto Device { get; set; }
    }
}
