/*
 * Copies the id, short code and product name from a bundle product DTO into the public bundle
 * product object.
 */
using System;
using System.Runtime.InteropServices;
using SoldeRo.Dto;

namespace SoldeRo
{
    public partial class BundleProduct : IBundleProduct
    {
        internal BundleProduct(BundleProductDto bundleProduct)
        {
            Id = bundleProduct.Id;
            ShortCode = bundleProduct.ShortCode;
            ProductName = bundleProduct.ProductName;
        }
    }
}
