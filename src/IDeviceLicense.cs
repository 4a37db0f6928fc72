using System.Runtime.InteropServices;

namespace SoldeRo
{
    /// <summary>
    /// Device - license relationship interface.
    /// </summary>
    [Guid("2828455D-CE7C-48E6-8743-2BA62923F6CB")]
    public interface IDeviceLicense
    {
        /// <summary>
        /// ID.
        /// </summary>
        ulong ID { get; set; }
        /// <summary>
        /// Key of the linked license, and its license users.
        /// </summary>
        string LicenseKey { get; set; }
        LicenseUser[] LicenseUsers { get; set;  }
    }
}
