using System;
using System.Runtime.Serialization;
using SoldeRo.Utils;

namespace SoldeRo.Dto
{
    /// <summary>
    /// application/json
    /// One activation event as returned by the service. Defaults are omitted when serialized.
    /// </summary>
    [DataContract]
    internal class ActivationHistoryDto
    {
        /// <summary>
        /// The ID of the Activation in History
        /// </summary>
        [DataMember(Name = "id", IsRequired = false, EmitDefaultValue = false)]
        public UInt64 Id { get; set; }

        /// <summary>
        /// Allowed values: "LicenseActivation","LicenseRelease","DeviceReset","DeviceActivation","DeviceDeactivation","DeviceRelease", "OfflineFloatingLeaseActivation","OfflineFloatingLeaseDeactivation","OfflineFloatingCounterReset"
        /// </summary>
        [DataMember(Name = "action", IsRequired = false, EmitDefaultValue = false)]
        public string Action { get; set; }

        /// <summary>
        /// The Time of the Log, should follow the ISO 8601 standard, but you can also use other formats, they will be parsed.
        /// </summary>
        [DataMember(Name = "ts", IsRequired = false, EmitDefaultValue = false)]
        public string TimeStr { get; set; }

        /// <summary>
        /// Parsed on every read; a missing or unparsable ts throws from this getter rather than
        /// during deserialization.
        /// Parsed on every read from the raw "ts" string, and not stored.
        /// </summary>
        public DateTime Time
        {
            get
            {
                return DateTimeHelper.ParseDate(TimeStr);
            }
        }

        /// <summary>
        /// The ID of the license attached to the Activation
        /// </summary>
        [DataMember(Name = "license", IsRequired = false, EmitDefaultValue = false)]
        public UInt64 License { get; set; }

        /// <summary>
        /// Device attached to activation.
        /// </summary>
        [DataMember(Name = "device", IsRequired = false, EmitDefaultValue = false)]
        public DeviceDto Device { get; set; }
    }
}
