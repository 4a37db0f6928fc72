using SoldeRo.Dto;
using System;
using System.Collections.Generic;

namespace SoldeRo {
    /// <summary>
    /// Product provides properties and methods to defining a product item.
    /// </summary>
    [Serializable]
    [System.Runtime.InteropServices.Guid("5838C524-3FA5-451B-BEA8-5B59A1FD1882")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public class Product : IProduct {

        /// <summary>
        /// Copies a service product record into a read-only object; the product type string is
        /// converted to an enum here.
        /// </summary>
        internal Product(ProductDto productInfo)
        {
            Id = productInfo.ID;
            Name = productInfo.Name;
            ProductType = Helpers.ParseProductTypeString(productInfo.Type);
            VersionFormat = productInfo.VersionFormat;
            Version = productInfo.Version;
            Platform = productInfo.Platform;
            ProgrammingLangauge = productInfo.ProgrammingLanguage;
            CreatedAt = productInfo.CreatedAt;
            UpdatedAt = productInfo.UpdatedAt;

            DownloadUrl = productInfo.DownloadUrl;
            // The feature list is kept by reference, not copied, and is null when the record
            // carried no features.
            _features = productInfo.Features;
        }

        public ulong Id { get; }
        public string Name { get; }
        public EProductType ProductType { get; }
        public string VersionFormat { get; }
        public string Version { get; }
        public string Platform { get; }
        public string ProgrammingLangauge { get; }
        public System.DateTime CreatedAt { get; }
        public System.DateTime UpdatedAt { get; }

        public string DownloadUrl { get; }

        private List<ProductFeatureDto> _features;
    }
}
