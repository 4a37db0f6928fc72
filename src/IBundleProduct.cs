using System.Runtime.InteropServices;

namespace SoldeRo
{
    /// <summary>
    /// Bundled product interface.
    /// Fixed COM GUID; keep it unchanged for COM clients.
    /// </summary>
    [Guid("7EF534A8-7495-4137-A40B-12512E93BA02")]
    public interface IBundleProduct
    {
        /// <summary>
        /// Bundled product ID.
        /// </summary>
        uint Id { get; }
        /// <summary>
        /// Short code.
        /// </summary>
        string ShortCode { get; }
        /// <summary>
        /// Product name.
        /// </summary>
        string ProductName { get; }
    }
}
