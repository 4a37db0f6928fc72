/*
 * Exposes product, feature, custom field, installation file and bundle operations to .NET and COM
 * callers. Each method forwards to the shared _managementService and wraps every returned DTO in
 * its public model type, such as Product, ProductFeature, ProductCustomField, InstallationFile or
 * BundleProduct. List methods return null when nothing is found instead of an empty array. Create
 * and update methods return the wrapper built from the service's reply.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using SoldeRo.Dto;

namespace SoldeRo
{
    /// <summary>
    /// ClassInterfaceType.None means no class interface is generated, so COM clients use the
    /// implemented interfaces. The Guid attribute gives the class a fixed CLSID across builds.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("DCCC1565-FE86-4965-B6B0-532AEFA35358")]
    [Serializable]
    public class ProductService : BaseService, IProductService
    {
        /// <summary>
        /// The internal constructor keeps outside code from creating the service directly.
        /// </summary>
        internal ProductService() { }

        /// <summary>
        /// Count comes from the management service. A zero count returns null.
        /// </summary>
        public Product[] ListProducts(ListProductsRequestDto dto, out uint Count)
        {
            var products = _managementService.ListProducts(dto, out Count);
            if (Count > 0)
            {
                List<Product> productsList = new List<Product>();
                // Each DTO goes through the Product DTO constructor, which also converts its
                // nested features, custom fields and files.
                foreach (ProductDto productDto in products)
                {
                    productsList.Add(new Product(productDto));
                }
                return productsList.ToArray();
            }
            
            return null;
        }

        /// <summary>
        /// The service's results are converted one by one into ProductCustomField wrappers.
        /// </summary>
        public ProductCustomField[] ListProductCustomFields(ListProductFieldsRequestDto dto, out uint Count)
        {
            var characteristics = _managementService.ListProductCustomFields(dto, out Count);
            if (Count > 0)
            {
                var productCustomFields = new List<ProductCustomField>();

                foreach(var item in characteristics)
                {
                    productCustomFields.Add(new ProductCustomField(item));
                }

                return productCustomFields.ToArray();
            }
            return null;
        }
        
        /// <summary>
        /// This follows the same pattern as above: a count of zero gives null, otherwise one
        /// InstallationFile is built per DTO.
        /// </summary>
        public InstallationFile[] ListInstallationFiles(ListInstallationFilesRequestDto dto, out uint count)
        {
            List<InstallationFileDto> files = _managementService.ListInstallationFiles(dto, out count);
            if (count > 0)
            {
                List<InstallationFile> installationFiles = new List<InstallationFile>();
                foreach (var item in files)
                {
                    installationFiles.Add(new InstallationFile(item));
                }

                return installationFiles.ToArray();
            }

            return null;
        }

        /// <summary>
        /// Each feature DTO is parsed by the ProductFeature DTO constructor, including its validity
        /// duration string.
        /// </summary>
        public ProductFeature[] ListProductFeatures(ListProductFieldsRequestDto dto, out uint count)
        {
            var features = _managementService.ListProductFeatures(dto, out count);
            if (count > 0)
            {
                var productFeatures = new List<ProductFeature>();

                foreach(var item in features)
                {
                    productFeatures.Add(new ProductFeature(item));
                }

                return productFeatures.ToArray();
            }

            return null;
        }

        public InstallationFile CreateInstallationFile(CreateInstallationFileDto dto)
        {
            return new InstallationFile(_managementService.CreateInstallationFile(dto));
        }

        public ProductFeature CreateProductFeature(CreateProductFeatureDto dto)
        {
            return new ProductFeature(_managementService.CreateProductFeature(dto));
        }

        /// <summary>
        /// Updates take the same DTO type as creates, with the target chosen by featureId.
        /// </summary>
        public ProductFeature UpdateProductFeature(CreateProductFeatureDto dto, ulong featureId)
        {
            return new ProductFeature(_managementService.UpdateProductFeature(dto, featureId));
        }

        /// <summary>
        /// The service's string reply is returned unchanged.
        /// </summary>
        public string DeleteProductFeature(ulong featureId)
        {
            return _managementService.DeleteProductFeature(featureId);
        }

        /// <summary>
        /// Custom field ids are uint here, while feature ids are ulong.
        /// </summary>
        public string DeleteProductCustomField(uint fieldId)
        {
            return _managementService.DeleteProductCustomField(fieldId);
        }

        /// <summary>
        /// Creation returns a wrapper around the field the service sends back.
        /// </summary>
        public ProductCustomField CreateProductCustomField(CreateProductCustomFieldDto dto)
        {
            return new ProductCustomField(_managementService.CreateProductCustomField(dto));
        }

        public ProductCustomField UpdateProductCustomField(CreateProductCustomFieldDto dto, uint fieldId)
        {
            return new ProductCustomField(_managementService.UpdateProductCustomField(dto, fieldId));
        }

        /// <summary>
        /// An empty list returns null rather than an empty array.
        /// </summary>
        public BundleProduct[] ListProductsInABundle(ulong bundleId)
        {
            List<BundleProductDto> bundleProducts = _managementService.ListProductsInABundle(bundleId);
            if (bundleProducts.Count > 0)
            {
                var result = new List<BundleProduct>();
                foreach (var item in bundleProducts)
                {
                    result.Add(new BundleProduct(item));
                }

                return result.ToArray();
            }

            return null;
        }

        /// <summary>
        /// This is the reverse lookup of the method above: bundles that contain the given product,
        /// with the same null-when-empty result.
        /// </summary>
        public BundleProduct[] ListBundlesForAProduct(ulong productId)
        {
            List<BundleProductDto> bundleProducts = _managementService.ListBundlesForAProduct(productId);
            if (bundleProducts.Count > 0)
            {
                var result = new List<BundleProduct>();
                foreach (var item in bundleProducts)
                {
                    result.Add(new BundleProduct(item));
                }

                return result.ToArray();
            }

            return null;
        }
    }
}
