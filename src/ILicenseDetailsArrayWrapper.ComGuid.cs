using System.Runtime.InteropServices;

namespace SoldeRo
{
    /// <summary>
    /// Builds a fixed-size array of LicenseDetails through index-based calls, using only simple
    /// parameter types.
    /// </summary>
    [Guid("83711CA8-9319-4257-95D8-DB8427A2D435")]
    public partial interface ILicenseDetailsArrayWrapper
    {
    }
}
