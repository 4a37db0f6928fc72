using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace SoldeRo
{
    /// <summary>
    /// Read-only summary of a license as seen from COM clients; identity, status, floating usage
    /// and owner.
    /// </summary>
    public partial interface ILicense
    {
        /// <summary>
        /// Database id.
        /// </summary>
        ulong Id { get; }

        /// <summary>
        /// License status.
        /// </summary>
        LicenseStatus Status { get; }

        /// <summary>
        /// Count of floating seats currently in use on this license.
        /// Number of devices which currently using this license.
        /// </summary>
        uint FloatingInUseDevices { get; }

        /// <summary>
        /// Owner assigned to this license.
        /// </summary>
        Customer Owner { get; }
    }
}
