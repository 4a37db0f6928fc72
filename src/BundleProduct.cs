using System;
using System.Runtime.InteropServices;

namespace SoldeRo
{
    /// <summary>
    /// The short form of a product as listed inside a bundle. Its Id is a uint, while Product.Id is
    /// a ulong, so a product id above uint.MaxValue cannot be represented here.
    /// </summary>
    [ComVisible(true)]
    [Guid("D87F308A-4561-4A34-9C51-B28BA3652F49")]
    [ClassInterface(ClassInterfaceType.None)]
    [Serializable]
    public partial class BundleProduct : IBundleProduct
    {
        /// <summary>
        /// ID of the product.
        /// </summary>
        public uint Id { get; }
        /// <summary>
        /// Shortcode of the product.
        /// </summary>
        public string ShortCode { get; }
        /// <summary>
        /// Name of the product.
        /// </summary>
        public string ProductName { get; }
    }
}
