using System;
using System.Runtime.InteropServices;
using SoldeRo.Dto;

namespace SoldeRo
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("D87F308A-4561-4A34-9C51-B28BA3652F49")]
    [Serializable]
    public class BundleProduct : IBundleProduct
    {
        /// <summary>
        /// Keeps only the id, short code and name. Both bundle listings in ProductService use this
        /// type.
        /// </summary>
        internal BundleProduct(BundleProductDto bundleProduct)
        {
            Id = bundleProduct.Id;
            ShortCode = bundleProduct.ShortCode;
            ProductName = bundleProduct.ProductName;
        }
        public uint Id { get; }
        public string ShortCode { get; }
        public string ProductName { get; }
    }
}
