using System.Runtime.InteropServices;

namespace SoldeRo
{
    /// <summary>
    /// Product service interface.
    /// </summary>
    [Guid("01446DFF-C9A6-48D8-A337-74BB5D9D6902")]
    public interface IProductService : IService
    {
        /// <summary>
        /// This call allows you to fetch all products from SoldeRo in sorted and paginated manner.
        /// </summary>
        /// <param name="dto">Custom Product data</param>
        /// <param name="Count">Count of products</param>
        /// <returns>SoldeRo.Product[]</returns>
        Product[] ListProducts(ListProductsRequestDto dto, out uint Count);

        /// <summary>
        ///You must use this call to fetch all custom fields related to the product in SoldeRo, in a sorted and paginated manner.
        /// </summary>
        /// <param name="dto">List product custom fields</param>
        /// <param name="Count">Count of fields</param>
        /// <returns>SoldeRo.ProductCustomField[]</returns>
        ProductCustomField[] ListProductCustomFields(ListProductFieldsRequestDto dto, out uint Count);

        /// <summary>
        /// Used to retrieve the files uploaded for a particular product.
        /// </summary>
        /// <param name="dto">Product installation files</param>
        /// <param name="count">Count of installation files</param>
        /// <returns>SoldeRo.InstallationFile[]</returns>
        InstallationFile[] ListInstallationFiles(ListInstallationFilesRequestDto dto, out uint count);

        /// <summary>
        /// Used to fetch the product features that belong to the currently authenticated account, in a sorted and paginated manner.
        /// </summary>
        /// <param name="dto">List product features</param>
        /// <param name="count">Count of product features</param>
        /// <returns>SoldeRo.ProductFeature[]</returns>
        ProductFeature[] ListProductFeatures(ListProductFieldsRequestDto dto, out uint count);

        /// <summary>
        /// Used to create a new installation file
        /// </summary>
        /// <param name="dto">Installation file data</param>
        /// <returns>SoldeRo.InstallationFile</returns>
        InstallationFile CreateInstallationFile(CreateInstallationFileDto dto);

        /// <summary>
        /// Used to create a new product feature
        /// </summary>
        /// <param name="dto">Product Feature data</param>
        /// <returns>SoldeRo.ProductFeature</returns>
        ProductFeature CreateProductFeature(CreateProductFeatureDto dto);

        /// <summary>
        /// Used to update a product feature
        /// </summary>
        /// <param name="dto">Product Feature data</param>
        /// <param name="featureId">Product feature id</param>
        /// <returns>SoldeRo.ProductFeature</returns>
        ProductFeature UpdateProductFeature(CreateProductFeatureDto dto, ulong featureId);

        /// <summary>
        /// Used to delete a product feature
        /// </summary>
        /// <param name="featureId">Product Feature Id</param>
        /// <returns>SoldeRo.string</returns>
        string DeleteProductFeature(ulong featureId);

        /// <summary>
        /// Used to delete a product custom field
        /// </summary>
        /// <param name="fieldId">Product field Id</param>
        /// <returns>SoldeRo.string</returns>
        string DeleteProductCustomField(uint fieldId);

        /// <summary>
        /// Used to create a new product field
        /// </summary>
        /// <param name="dto">Product field data</param>
        /// <returns>SoldeRo.ProductCustomField</returns>
        ProductCustomField CreateProductCustomField(CreateProductCustomFieldDto dto);

        /// <summary>
        /// Used to update a product field
        /// </summary>
        /// <param name="dto">Product field data</param>
        /// <param name="fieldId">Product field id</param>
        /// <returns>SoldeRo.ProductCustomField</returns>
        ProductCustomField UpdateProductCustomField(CreateProductCustomFieldDto dto, uint fieldId);

        /// <summary>
        /// List all products in the bundle
        /// </summary>
        /// <param name="bundleId">The SoldeRo generated identifier for the bundle.</param>
        /// <returns>SoldeRo.BundleProduct[]</returns>
        BundleProduct[] ListProductsInABundle(ulong bundleId);

        /// <summary>
        /// List bundles a product belongs to
        /// </summary>
        /// <param name="productId">The SoldeRo generated identifier for the main product. Please use the "List all Products" to find the Product id.</param>
        /// <returns>SoldeRo.BundleProduct[]</returns>
        BundleProduct[] ListBundlesForAProduct(ulong productId);
    }
}
