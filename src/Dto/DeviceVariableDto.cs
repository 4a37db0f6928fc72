/*
 * One named variable stored for a device, with its own ID, owning device ID, and variable name and
 * value as strings.
 */
using System;
using System.Runtime.Serialization;

namespace SoldeRo.Dto
{
    [DataContract]
    internal class DeviceVariableDto
    {
        [DataMember(Name = "id", IsRequired = false, EmitDefaultValue = false)] public uint Id { get; set; }

        [DataMember(Name = "created_at", IsRequired = false, EmitDefaultValue = false)]
        public string CreatedAtStr { get; set; }
        /// <summary>
        /// Parses created_at on each read and converts to UTC; the raw text stays in CreatedAtStr.
        /// </summary>
        public DateTime CreatedAt => DateTimeOffset.Parse(CreatedAtStr).UtcDateTime;

        [DataMember(Name = "device", IsRequired = false, EmitDefaultValue = false)]
        public ulong Device { get; set; }

        [DataMember(Name = "variable", IsRequired = false, EmitDefaultValue = false)]
        public string Variable { get; set; }

        [DataMember(Name = "value", IsRequired = false, EmitDefaultValue = false)]
        public string Value { get; set; }
    }
}
