using System.Runtime.InteropServices;

namespace SoldeRo
{
    /// <summary>
    /// Fixed COM GUID; keep it unchanged for COM clients.
    /// </summary>
    [Guid("7EF534A8-7495-4137-A40B-12512E93BA02")]
    public interface IBundleProduct
    {
        uint Id { get; }

        string ShortCode { get; }

        string ProductName { get; }
    }
}
