/*
 * Device record holding its variables and a nested license. Each timestamp is kept as the received
 * string in a Str member, and the matching DateTime property calls DateTimeOffset.Parse on every
 * read and converts to UTC, so text ending in +02:00 at 12:00 gives 10:00 UTC, and text with no
 * offset is read as local time. Only the raw strings are data members; the DateTime properties are
 * not serialized.
 */
using System;
using System.Runtime.Serialization;

namespace SoldeRo.Dto
{
    [DataContract]
    internal class DeviceDto
    {
        /// <summary>
        /// Missing fields deserialize to 0, null or false; on serialization those same values are
        /// left out.
        /// </summary>
        [DataMember(Name = "id", IsRequired = false, EmitDefaultValue = false)]
        public ulong Id { get; set; }

        /// <summary>
        /// Each entry also names its device by ID.
        /// </summary>
        [DataMember(Name = "device_variables", IsRequired = false, EmitDefaultValue = false)]
        public DeviceVariableDto[] DeviceVariables { get; set; }

        [DataMember(Name = "created_at", IsRequired = false, EmitDefaultValue = false)]
        public string CreatedAtStr { get; set; }
        /// <summary>
        /// Not cached: every read parses CreatedAtStr again.
        /// </summary>
        public DateTime CreatedAt => DateTimeOffset.Parse(CreatedAtStr).UtcDateTime;

        [DataMember(Name = "updated_at", IsRequired = false, EmitDefaultValue = false)]
        public string UpdatedAtStr { get; set; }
        public DateTime UpdatedAt => DateTimeOffset.Parse(UpdatedAtStr).UtcDateTime;

        /// <summary>
        /// Kept as the received string; nothing here parses or checks it.
        /// </summary>
        [DataMember(Name = "hardware_id", IsRequired = false, EmitDefaultValue = false)]
        public string HardwareId { get; set; }

        [DataMember(Name = "time_activated", IsRequired = false, EmitDefaultValue = false)]
        public string TimeActivatedStr { get; set; }
        public DateTime TimeActivated => DateTimeOffset.Parse(TimeActivatedStr).UtcDateTime;

        [DataMember(Name = "time_deactivated", IsRequired = false, EmitDefaultValue = false)]
        public string TimeDectivatedStr { get; set; }
        public DateTime TimeDeactivated => DateTimeOffset.Parse(TimeDectivatedStr ?? string.Empty).UtcDateTime;

        [DataMember(Name = "validity_period", IsRequired = false, EmitDefaultValue = false)]
        public string ValidityPeriodStr { get; set; }
        /// <summary>
        /// validity_period is parsed as a date and time, not as a duration.
        /// </summary>
        public DateTime ValidityPeriod => DateTimeOffset.Parse(ValidityPeriodStr).UtcDateTime;

        /// <summary>
        /// False is not written when serialized, and a missing field reads back as false.
        /// </summary>
        [DataMember(Name = "device_active", IsRequired = false, EmitDefaultValue = false)]
        public bool DeviceActive { get; set; }

        [DataMember(Name = "type", IsRequired = false, EmitDefaultValue = false)]
        public string Type { get; set; }

        [DataMember(Name = "os", IsRequired = false, EmitDefaultValue = false)]
        public string OS { get; set; }

        [DataMember(Name = "sdk_build_version", IsRequired = false, EmitDefaultValue = false)]
        public string SdkBuildVersion { get; set; }

        [DataMember(Name = "last_check", IsRequired = false, EmitDefaultValue = false)]
        public string LastCheckStr { get; set; }
        public DateTime LastCheck => DateTimeOffset.Parse(LastCheckStr).UtcDateTime;

        [DataMember(Name = "app_ver", IsRequired = false, EmitDefaultValue = false)]
        public string AppVer { get; set; }

        [DataMember(Name = "hostname", IsRequired = false, EmitDefaultValue = false)]
        public string Hostname { get; set; }

        /// <summary>
        /// Ip and ExternalIp are separate plain strings; neither is parsed.
        /// </summary>
        [DataMember(Name = "ip", IsRequired = false, EmitDefaultValue = false)]
        public string Ip { get; set; }

        [DataMember(Name = "external_ip", IsRequired = false, EmitDefaultValue = false)]
        public string ExternalIp { get; set; }

        [DataMember(Name = "mac_address", IsRequired = false, EmitDefaultValue = false)]
        public string MacAddress { get; set; }

        [DataMember(Name = "is_vm", IsRequired = false, EmitDefaultValue = false)]
        public bool IsVm { get; set; }

        [DataMember(Name = "vm_info", IsRequired = false, EmitDefaultValue = false)]
        public string VmInfo { get; set; }

        [DataMember(Name = "floating_last_seen", IsRequired = false, EmitDefaultValue = false)]
        public string FloatingLastSeenStr { get; set; }
        public DateTime FloatingLastSeen => DateTimeOffset.Parse(FloatingLastSeenStr).UtcDateTime;

        [DataMember(Name = "floating_in_use", IsRequired = false, EmitDefaultValue = false)]
        public bool FloatingInUse { get; set; }

        [DataMember(Name = "blacklisted", IsRequired = false, EmitDefaultValue = false)]
        public bool Blacklisted { get; set; }

        /// <summary>
        /// Holds the license ID, key and its users.
        /// </summary>
        [DataMember(Name = "license", IsRequired = false, EmitDefaultValue = false)]
        public DeviceLicenseDto License { get; set; }
    }
}
