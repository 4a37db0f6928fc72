using System;
using System.Runtime.Serialization;
using SoldeRo.Utils;

namespace SoldeRo.Dto
{
    /// <summary>
    /// application/json
    /// </summary>
    [DataContract]
    internal class UsageHistoryDto
    {
        /// <summary>
        /// The ID of the Usage in History
        /// </summary>
        [DataMember(Name = "id", IsRequired = false, EmitDefaultValue = false)]
        public UInt64 Id { get; set; }

        /// <summary>
        /// The LicenseUser who the usage history is attributed to.
        /// </summary>
        [DataMember(Name = "license_user", IsRequired = false, EmitDefaultValue = false)]
        public LicenseUserDto LicenseUser { get; set; }

        /// <summary>
        /// The Time of the Log, should follow the ISO 8601 standard, but you can also use other formats, they will be parsed.
        /// </summary>
        [DataMember(Name = "ts", IsRequired = false, EmitDefaultValue = false)]
        public string TimeStr { get; set; }

        /// <summary>
        /// Parsed on each access with the current culture; a null TimeStr throws here, not when the
        /// record is read.
        /// </summary>
        public DateTime Time
        {
            get
            {
                return DateTimeHelper.ParseDate(TimeStr);
            }
        }

        /// <summary>
        /// Name of the library/plugin that generated the message.
        /// </summary>
        [DataMember(Name = "source", IsRequired = false, EmitDefaultValue = false)]
        public string Source { get; set; }

        /// <summary>
        /// Version of the SDK which has generated the message.
        /// </summary>
        [DataMember(Name = "sdk_version", IsRequired = false, EmitDefaultValue = false)]
        public string SdkVersion { get; set; }

        /// <summary>
        /// Severity of the message.
        /// Allowed values: "CRITICAL", "FATAL", "ERROR", "WARNING", "WARN", "INFO", "DEBUG", "TRACE"
        /// </summary>
        [DataMember(Name = "level", IsRequired = false, EmitDefaultValue = false)]
        public string Level { get; set; }

        /// <summary>
        /// Short description of the usage event.
        /// </summary>
        [DataMember(Name = "text", IsRequired = false, EmitDefaultValue = false)]
        public string Text { get; set; }

        /// <summary>
        /// Details of the usage event.
        /// </summary>
        [DataMember(Name = "data", IsRequired = false, EmitDefaultValue = false)]
        public string Data { get; set; }

        /// <summary>
        /// The ID of the license attached to the Usage
        /// </summary>
        [DataMember(Name = "license", IsRequired = false, EmitDefaultValue = false)]
        public UInt64 License { get; set; }

        /// <summary>
        /// The ID of the product feature attached to the Usage
        /// </summary>
        [DataMember(Name = "license_product_feature", IsRequired = false, EmitDefaultValue = false)]
        public UInt64? LicenseProductFeature { get; set; }

        /// <summary>
        /// Device attached to Usage.
        /// </summary>
        [DataMember(Name = "device", IsRequired = false, EmitDefaultValue = false)]
        public DeviceDto Device { get; set; }
    }
}
