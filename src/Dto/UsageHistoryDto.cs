using System;
using System.Runtime.Serialization;
using SoldeRo;

namespace SoldeRo.Dto
{
    /// <summary>
    /// application/json
    /// One usage record. Unlike the other ids, the feature reference is nullable, because a record
    /// may not refer to a feature.
    /// </summary>
    [DataContract]
    class UsageHistoryDto
    {
        /// <summary>
        /// The ID of the Usage in History
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "id")]
        public UInt64 Id { get; set; }

        /// <summary>
        /// The LicenseUser who the usage history is attributed to.
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "license_user")]
        public LicenseUserDto LicenseUser { get; set; }

        /// <summary>
        /// The Time of the Log, should follow the ISO 8601 standard, but you can also use other formats, they will be parsed.
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "ts")]
        public string TimeStr { get; set; }

        /// <summary>
        /// Computed from "ts" on each access, so a malformed timestamp only shows up when Time is
        /// read.
        /// Parsed on each access with the current culture; a null or empty TimeStr gives
        /// DateTime.MaxValue marked as UTC instead of throwing.
        /// </summary>
        public DateTime Time { get { return Utils.DateTimeHelper.ParseDate(TimeStr); } }

        /// <summary>
        /// Name of the library/plugin that generated the message.
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "source")]
        public string Source { get; set; }

        /// <summary>
        /// Version of the SDK which has generated the message.
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "sdk_version")]
        public string SdkVersion { get; set; }

        /// <summary>
        /// Severity of the message.
        /// Allowed values: "CRITICAL", "FATAL", "ERROR", "WARNING", "WARN", "INFO", "DEBUG", "TRACE"
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "level")]
        public string Level { get; set; }

        /// <summary>
        /// Short description of the usage event.
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "text")]
        public string Text { get; set; }

        /// <summary>
        /// Details of the usage event.
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "data")]
        public string Data { get; set; }

        /// <summary>
        /// The ID of the license attached to the Usage
        /// License and device appear as an id and an object respectively; a zero id is not
        /// serialized.
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "license")]
        public UInt64 License { get; set; }

        /// <summary>
        /// The ID of the product feature attached to the Usage
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "license_product_feature")]
        public UInt64? LicenseProductFeature { get; set; }

        /// <summary>
        /// Device attached to Usage.
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "device")]
        public DeviceDto Device { get; set; }
    }
}
