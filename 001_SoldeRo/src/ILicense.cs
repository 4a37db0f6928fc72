using SoldeRo.Util;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace SoldeRo
{
    /// <summary>
    /// Read-only summary of a license as seen from COM clients; identity, status, floating usage
    /// and owner.
    /// </summary>
    public interface ILicense
    {
        ulong Id { get; }

        LicenseStatus Status { get; }

        /// <summary>
        /// Count of floating seats currently in use on this license.
        /// </summary>
        uint FloatingInUseDevices { get; }

        Customer Owner { get; }
    }
}
