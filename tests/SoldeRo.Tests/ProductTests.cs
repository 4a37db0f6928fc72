/*
 * Reads and changes products through the product service against the stub's shipped data. That
 * data holds four products: bundle 3 ("CS") contains products "PE" and "VC", and "LV" is the only
 * one dropped by the IsArchived = false filter. The feature and custom field tests create an item,
 * check it in a listing, update it partially and delete it. The installation-file test and the
 * added "LV" feature stay on the stub afterwards, which the empty-list check for product 2's files
 * depends on.
 */
using System.Linq;
using SoldeRo;
using Xunit;

namespace SoldeRo.Tests
{
    /// <summary>Products and bundles, product features, product custom fields, installation files.</summary>
    public class ProductTests : IClassFixture<StubServer>
    {
        private readonly IProductService _products;

        public ProductTests(StubServer stub) => _products = stub.Connect().ProductService;

        /// <summary>
        /// Single throws unless exactly one product has the short code.
        /// </summary>
        private Product ProductByCode(string shortCode) =>
            _products.ListProducts(new ListProductsRequestDto { ShortCode = shortCode }, out _).Single();

        [Fact]
        public void ListProductsReturnsTheStoredProductsFiltered()
        {
            Product[] all = _products.ListProducts(new ListProductsRequestDto(), out uint count);
            Assert.Equal(4u, count);
            // All four shipped products come back in this order.
            Assert.Equal(new[] { "PE", "VC", "CS", "LV" }, all.Select(p => p.ShortCode));

            Product vc = ProductByCode("VC");
            Assert.Equal(("Video Cutter", LicenseType.Subscription, "1y"), (vc.ProductName, vc.DefaultLicenseType, vc.ValidDuration));

            // IsArchived = false leaves three products and leaves out "LV".
            Product[] current = _products.ListProducts(new ListProductsRequestDto { IsArchived = false }, out count);
            Assert.Equal(3u, count);
            Assert.DoesNotContain(current, p => p.ShortCode == "LV");
        }

        [Fact]
        public void BundlesAreListedFromBothSides()
        {
            // Bundle 3 lists its products; from the other side, product 1 belongs to one bundle,
            // id 3.
            Assert.Equal(new[] { "PE", "VC" }, _products.ListProductsInABundle(3).Select(b => b.ShortCode));
            BundleProduct bundle = Assert.Single(_products.ListBundlesForAProduct(1));
            Assert.Equal((3u, "CS", "Creator Suite"), (bundle.Id, bundle.ShortCode, bundle.ProductName));
            // A product that is not a bundle, or that is in no bundle, gives null, while unknown
            // ids throw (see the last test).
            Assert.Null(_products.ListProductsInABundle(1));
            Assert.Null(_products.ListBundlesForAProduct(4));
        }

        [Fact]
        public void ProductFeatureIsCreatedUpdatedAndDeleted()
        {
            // A consumption feature on product 2, with overages and a weekly period.
            ProductFeature created = _products.CreateProductFeature(new CreateProductFeatureDto
            {
                Product = 2, Code = "hdr", Name = "HDR", Type = "consumption", MaxConsumptions = 5,
                AllowOverages = true, MaxOverages = 2, ConsumptionPeriod = ConsumptionPeriod.Weekly,
            });
            ProductFeature listed = _products.ListProductFeatures(new ListProductFieldsRequestDto { Product = 2 }, out _)
                .Single(f => f.Id == created.Id);
            // The L suffixes give the expected tuple the same element types as the long
            // properties, so both tuples are one type.
            Assert.Equal(("hdr", "HDR", "consumption", 5L, true, 2L, ConsumptionPeriod.Weekly),
                (listed.Code, listed.Name, listed.FeatureType, listed.MaxConsumption, listed.AllowOverages, listed.MaxOverages, listed.ConsumptionPeriod));

            // Only name and maximum are sent; the code and period must stay as they were.
            _products.UpdateProductFeature(new CreateProductFeatureDto { Name = "HDR video", MaxConsumptions = 9 }, created.Id);
            listed = _products.ListProductFeatures(new ListProductFieldsRequestDto { Product = 2 }, out _).Single(f => f.Id == created.Id);
            Assert.Equal(("hdr", "HDR video", 9L, ConsumptionPeriod.Weekly), (listed.Code, listed.Name, listed.MaxConsumption, listed.ConsumptionPeriod));

            _products.DeleteProductFeature(created.Id);
            Assert.DoesNotContain(_products.ListProductFeatures(new ListProductFieldsRequestDto { Product = 2 }, out _), f => f.Id == created.Id);
        }

        [Fact]
        public void ProductCustomFieldIsCreatedUpdatedAndDeleted()
        {
            ProductCustomField created = _products.CreateProductCustomField(new CreateProductCustomFieldDto
            {
                Product = 2, Name = "region", DefaultValue = "eu", Description = "Sales region", ValueType = "text",
            });
            // No product given: the list is not filtered by product.
            ProductCustomField listed = _products.ListProductCustomFields(new ListProductFieldsRequestDto(), out _)
                .Single(f => f.Id == created.Id);
            // The DataType read back comes from ValueType and Product from the create request.
            Assert.Equal(("region", "eu", "Sales region", "text", 2ul),
                (listed.Name, listed.DefaultValue, listed.Description, listed.DataType, listed.Product));

            // Only the default value is given: the field keeps its name and its product.
            _products.UpdateProductCustomField(new CreateProductCustomFieldDto { DefaultValue = "us" }, created.Id);
            listed = _products.ListProductCustomFields(new ListProductFieldsRequestDto { Product = 2 }, out _).Single(f => f.Id == created.Id);
            Assert.Equal(("region", "us", 2ul), (listed.Name, listed.DefaultValue, listed.Product));

            _products.DeleteProductCustomField(created.Id);
            Assert.DoesNotContain(_products.ListProductCustomFields(new ListProductFieldsRequestDto { Product = 2 }, out _), f => f.Id == created.Id);
        }

        [Fact]
        public void InstallationFileIsCreatedAndListedForItsProduct()
        {
            Assert.Null(_products.ListInstallationFiles(new ListInstallationFilesRequestDto { Product = 2 }, out uint count));
            Assert.Equal(0u, count);

            // The size is passed as a string; no Enabled value is given.
            InstallationFile created = _products.CreateInstallationFile(new CreateInstallationFileDto
            {
                Product = 2, Version = "2.0.0", FullLink = "https://downloads.example.com/vc/VideoCutter-2.0.0.dmg",
                HashMd5 = "0cc175b9c0f1b6a831c399e269772661", Channel = "beta", Environment = "mac", Size = "1024",
            });
            // Single relies on this being the only file ever added for product 2 on this stub.
            InstallationFile listed = Assert.Single(_products.ListInstallationFiles(new ListInstallationFilesRequestDto { Product = 2 }, out count));
            Assert.Equal(1u, count);
            // FullLink and HashMd5 come back as Url and Md5Hash, and the file reads as enabled.
            Assert.Equal((created.Id, 2ul, "2.0.0", "https://downloads.example.com/vc/VideoCutter-2.0.0.dmg", "0cc175b9c0f1b6a831c399e269772661", "beta", true),
                (listed.Id, listed.Product, listed.Version, listed.Url, listed.Md5Hash, listed.Channel, listed.Enabled));
        }

        [Fact]
        public void ProductIsReadWithItsFeaturesCustomFieldsAndInstallationFiles()
        {
            Product pe = ProductByCode("PE");
            Assert.Equal(new[] { "export-pdf", "ai-credits" }, pe.ProductFeatures.Select(f => f.Code));
            // Index 1 is the consumption feature with id 102 and a monthly period.
            ProductFeature credits = pe.ProductFeatures[1];
            Assert.Equal((102u, "consumption", 100L, ConsumptionPeriod.Monthly), (credits.Id, credits.FeatureType, credits.MaxConsumption, credits.ConsumptionPeriod));
            ProductCustomField tier = Assert.Single(pe.CustomFields);
            Assert.Equal(("tier", "standard", 1ul), (tier.Name, tier.DefaultValue, tier.Product));
            Assert.Equal(new ulong[] { 301, 302 }, pe.InstallationFiles.Select(f => f.Id));
            Assert.Equal("https://downloads.example.com/pe/PhotoEditor-1.1.0.msi", pe.InstallationFiles[1].Url);

            // A feature added to product 4 shows up when "LV" is read again, so product reads
            // include features added later.
            ProductFeature added = _products.CreateProductFeature(new CreateProductFeatureDto { Product = 4, Code = "print", Type = "activation" });
            Assert.Contains(ProductByCode("LV").ProductFeatures, f => f.Id == added.Id && f.Code == "print");
        }

        [Fact]
        public void FeatureValidityUnitRoundTrips()
        {
            var units = new[] { ValidityDurationUnit.Days, ValidityDurationUnit.Months, ValidityDurationUnit.Years, ValidityDurationUnit.None };
            var details = new LicenseDetails
            {
                ProductFeatures = units.Select((u, i) => new ProductFeature("f" + i) { ValidityDurationValue = 10 + i, ValidityDurationUnit = u }).ToArray(),
            };
            // That feature reads back 0 rather than 13, so a None unit reports no duration value.
            Assert.Equal(new[] { (10, ValidityDurationUnit.Days), (11, ValidityDurationUnit.Months), (12, ValidityDurationUnit.Years), (0, ValidityDurationUnit.None) },
                details.ProductFeatures.Select(f => (f.ValidityDurationValue, f.ValidityDurationUnit)));

            // The shipped "4k" feature of product 2 has six months.
            ProductFeature fourK = _products.ListProductFeatures(new ListProductFieldsRequestDto { Product = 2 }, out _).Single(f => f.Code == "4k");
            Assert.Equal((6, ValidityDurationUnit.Months), (fourK.ValidityDurationValue, fourK.ValidityDurationUnit));
        }

        [Fact]
        public void UnknownIdsAndMissingFieldsAreRefused()
        {
            // Creating without a product gives MissingParametersException; an unknown id gives
            // APINotFoundException for update, delete and both bundle lookups.
            Assert.Throws<MissingParametersException>(() => _products.CreateProductFeature(new CreateProductFeatureDto { Code = "orphan", Type = "activation" }));
            Assert.Throws<MissingParametersException>(() => _products.CreateProductCustomField(new CreateProductCustomFieldDto { Name = "orphan" }));
            Assert.Throws<APINotFoundException>(() => _products.UpdateProductFeature(new CreateProductFeatureDto { Name = "x" }, 999));
            Assert.Throws<APINotFoundException>(() => _products.DeleteProductCustomField(999));
            Assert.Throws<APINotFoundException>(() => _products.ListProductsInABundle(999));
            Assert.Throws<APINotFoundException>(() => _products.ListBundlesForAProduct(999));
        }
    }
}
