using System;
using System.Runtime.Serialization;
using SoldeRo;

namespace SoldeRo.Dto
{
    /// <summary>
    /// One usage record. Unlike the other ids, the feature reference is nullable, because a record
    /// may not refer to a feature.
    /// </summary>
    [DataContract]
    class UsageHistoryDto
    {
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "id")]
        public UInt64 Id { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "license_user")]
        public LicenseUserDto LicenseUser { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "ts")]
        public string TimeStr { get; set; }

        /// <summary>
        /// Computed from "ts" on each access, so a malformed timestamp only shows up when Time is
        /// read.
        /// </summary>
        public DateTime Time { get { return Utils.DateTimeHelper.ParseDate(TimeStr); } }

        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "source")]
        public string Source { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "sdk_version")]
        public string SdkVersion { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "level")]
        public string Level { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "text")]
        public string Text { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "data")]
        public string Data { get; set; }

        /// <summary>
        /// License and device appear as an id and an object respectively; a zero id is not
        /// serialized.
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "license")]
        public UInt64 License { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "license_product_feature")]
        public UInt64? LicenseProductFeature { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "device")]
        public DeviceDto Device { get; set; }
    }
}
