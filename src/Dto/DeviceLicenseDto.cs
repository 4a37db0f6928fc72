/*
 * License attached to a device: its numeric ID, key string and the LicenseUserDto array of users;
 * missing fields deserialize to 0 or null.
 */
using System.Runtime.Serialization;

namespace SoldeRo.Dto
{
    [DataContract]
    internal class DeviceLicenseDto
    {
        [DataMember(Name = "id", IsRequired = false, EmitDefaultValue = false)]
        public ulong Id { get; set; }

        [DataMember(Name = "license_key", IsRequired = false, EmitDefaultValue = false)]
        public string LicenseKey { get; set; }

        [DataMember(Name = "license_users", IsRequired = false, EmitDefaultValue = false)]
        public LicenseUserDto[] LicenseUsers { get; set; }
    }
}
