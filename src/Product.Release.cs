using SoldeRo.Dto;
using System;
using System.Collections.Generic;

namespace SoldeRo {
    /// <summary>
    /// Product provides properties and methods to defining a product item.
    /// </summary>
    public partial class Product : IProduct {

        public string Name { get; }
        public EProductType ProductType { get; }
        public string VersionFormat { get; }
        public string Version { get; }
        public string Platform { get; }
        public string ProgrammingLangauge { get; }

        public string DownloadUrl { get; }

        private List<ProductFeatureDto> _features;
    }
}
