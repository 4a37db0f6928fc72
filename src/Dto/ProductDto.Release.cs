/*
 * Adds a product's release details for Json.NET to bind from snake_case keys: id, type, version
 * and its format, platform, programming language, download link and feature list.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace SoldeRo.Dto
{
    internal partial class ProductDto
    {
        [JsonProperty("id")]
        public ulong ID { get; set; }
        [JsonProperty("type")]
        public string Type { get; set; }
        [JsonProperty("version_format")]
        public string VersionFormat { get; set; }
        [JsonProperty("version")]
        public string Version { get; set; }
        [JsonProperty("platform")]
        public string Platform { get; set; }
        [JsonProperty("programming_language")]
        public string ProgrammingLanguage { get; set; }

        [JsonProperty("download_url")]
        public string DownloadUrl { get; set; }

        /// <summary>
        /// Has no initializer, so it stays null when the JSON carries no features key.
        /// </summary>
        [JsonProperty("features")]
        public List<ProductFeatureDto> Features { get; set; }
    }
}
