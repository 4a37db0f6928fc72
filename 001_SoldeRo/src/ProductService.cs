using System;
using System.Runtime.InteropServices;

namespace SoldeRo
{
    /// <summary>
    /// Used to retrieve the products a particular account, identified by
    /// the license authentication token provided in the request headers,
    /// has been configured to publish. You can also use this endpoint to
    /// retrieve public product details.
    /// </summary>
    [ComVisible(true)]
    [Guid("131D87BF-B820-4213-8AD4-631FACB51937"), ClassInterface(ClassInterfaceType.None)]
    [Serializable]
    public class ProductService : BaseService, IProductService, IService
    {
        /// <summary>
        /// This call allows you to fetch all products from SoldeRo in sorted and paginated manner.
        /// </summary>
        /// <param name="dto">Custom Product data</param>
        /// <param name="Count">Count of products</param>
        /// <returns>SoldeRo.Product[]</returns>
        public Product[] ListProducts(ListProductsRequestDto dto, out uint Count)
        {
            // Delegates paging, sorting and the total to the base list helper; Count receives the
            // total reported for the query, not the length of the returned page.
            return base.ListTable<Product>(dto, out Count);
        }

        /// <summary>
        ///You must use this call to fetch all custom fields related to the product in SoldeRo, in a sorted and paginated manner.
        /// </summary>
        /// <param name="dto">List product custom fields</param>
        /// <param name="Count">Count of fields</param>
        /// <returns>SoldeRo.ProductCustomField[]</returns>
        public ProductCustomField[] ListProductCustomFields(ListProductFieldsRequestDto dto, out uint Count)
        {
            // Custom fields share the generic list path; the element type picked here decides
            // which table the base helper reads.
            return base.ListTable<ProductCustomField>(dto, out Count);
        }

        /// <summary>
        /// Used to retrieve the files uploaded for a particular product.
        /// </summary>
        /// <param name="dto">Product installation files</param>
        /// <param name="count">Count of installation files</param>
        /// <returns>SoldeRo.InstallationFile[]</returns>
        public InstallationFile[] ListInstallationFiles(ListInstallationFilesRequestDto dto, out uint count)
        {
            // Installation files come back through the same paged list call, so count can exceed
            // the number of items returned.
            return base.ListTable<InstallationFile>(dto, out count);
        }

        /// <summary>
        /// Used to fetch the product features that belong to the currently authenticated account, in a sorted and paginated manner.
        /// </summary>
        /// <param name="dto">List product features</param>
        /// <param name="count">Count of product features</param>
        /// <returns>SoldeRo.ProductFeature[]</returns>
        public ProductFeature[] ListProductFeatures(ListProductFieldsRequestDto dto, out uint count)
        {
            // Features are listed with the same request type as custom fields; only the generic
            // argument tells the two queries apart.
            return base.ListTable<ProductFeature>(dto, out count);
        }

        /// <summary>
        /// Used to create a new installation file
        /// </summary>
        /// <param name="dto">Installation file data</param>
        /// <returns>SoldeRo.InstallationFile</returns>
        public InstallationFile CreateInstallationFile( CreateInstallationFileDto dto)
        {
            // The file endpoint hangs off the product create route, so renaming that resource
            // constant moves this URL too.
            return Create<CreateInstallationFileDto, InstallationFile>($"{Resource.Product.IndividualActions.Create}/file", dto);
        }

        /// <summary>
        /// Used to create a new product feature
        /// </summary>
        /// <param name="dto">Product Feature data</param>
        /// <returns>SoldeRo.ProductFeature</returns>
        public ProductFeature CreateProductFeature(CreateProductFeatureDto dto)
        {
            // New features are posted to the product route plus "/feature"; the server answers
            // with the stored feature, including its id.
            return Create<CreateProductFeatureDto, ProductFeature>($"{Resource.Product.IndividualActions.Create}/feature", dto);
        }

        /// <summary>
        /// Used to update a new product feature
        /// </summary>
        /// <param name="dto">Product Feature data</param>
        /// <param name="featureId">Product feature id</param>
        /// <returns>SoldeRo.ProductFeature</returns>
        public ProductFeature UpdateProductFeature(CreateProductFeatureDto dto, UInt64 featureId)
        {
            // Sends a PATCH with the same body shape used for creation; the feature id goes in the
            // path, so the dto carries no id.
            return _clientController.Patch<CreateProductFeatureDto, ProductFeature>($"{Resource.Product.IndividualActions.Create}/feature/{featureId}", dto);
        }

        /// <summary>
        /// Used to delete a new product feature
        /// </summary>
        /// <param name="featureId">Product Feature Id</param>
        /// <returns>SoldeRo.string</returns>
        public string DeleteProductFeature(UInt64 featureId)
        {
            // Returns the raw response text from the server rather than a typed object.
            return _clientController.Delete($"{Resource.Product.IndividualActions.Create}/feature/{featureId}");
        }

        /// <summary>
        /// Used to delete a new product custom field
        /// </summary>
        /// <param name="fieldId">Product field Id</param>
        /// <returns>SoldeRo.string</returns>
        public string DeleteProductCustomField(UInt32 fieldId)
        {
            // The path segment here is "fields" (plural), unlike "feature" above; both must match
            // the server routes exactly.
            return _clientController.Delete($"{Resource.Product.IndividualActions.Create}/fields/{fieldId}");
        }

        /// <summary>
        /// Used to create a new product field
        /// </summary>
        /// <param name="dto">Product field data</param>
        /// <returns>SoldeRo.ProductCustomField</returns>
        public ProductCustomField CreateProductCustomField(CreateProductCustomFieldDto dto)
        {
            // Custom fields are created under the plural "fields" path shared with update and
            // delete.
            return Create<CreateProductCustomFieldDto, ProductCustomField>($"{Resource.Product.IndividualActions.Create}/fields", dto);
        }

        /// <summary>
        /// Used to update a new product field
        /// </summary>
        /// <param name="dto">Product field data</param>
        /// <param name="fieldId">Product field id</param>
        /// <returns>SoldeRo.ProductCustomField</returns>
        public ProductCustomField UpdateProductCustomField(CreateProductCustomFieldDto dto, UInt32 fieldId)
        {
            // Partial update of a custom field; the id travels in the URL and the body reuses the
            // create shape.
            return _clientController.Patch<CreateProductCustomFieldDto, ProductCustomField>($"{Resource.Product.IndividualActions.Create}/fields/{fieldId}", dto);
        }

        /// <summary>
        /// List all products in the bundle
        /// </summary>
        /// <param name="bundleId">The SoldeRo generated identifier for the bundle. Please use the "List all bundles" to find the Bundle id.</param>
        /// <returns>SoldeRo.BundleProduct[]</returns>
        public BundleProduct[] ListProductsInABundle(UInt64 bundleId)
        {
            // The limit is set to "*" so the whole bundle comes back in one call, with no paging
            // and no count.
            var response = _clientController.Get<BundleProduct[]>($"Bundle/{bundleId}/Product?limit=*");

            return response;
        }

        /// <summary>
        /// List bundles a product belongs to
        /// </summary>
        /// <param name="productId">The SoldeRo generated identifier for the main product. Please use the "List all Products" to find the Product id.</param>
        /// <returns>SoldeRo.BundleProduct[]</returns>
        public BundleProduct[] ListBundlesForAProduct(UInt64 productId)
        {
            // Queries from the product side; the result uses the same BundleProduct records as the
            // bundle-side listing.
            var response = _clientController.Get<BundleProduct[]>(
                $"{Resource.Product.IndividualActions.Create}/{productId}/Bundle");
            return response;
        }
    }
}
