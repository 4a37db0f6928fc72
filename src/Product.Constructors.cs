/*
 * Builds the public product model from a product DTO returned by the management API. Nested
 * collections (upgrade sources, features, custom fields, installation files) are copied into
 * arrays of wrapper objects. Scalar fields are copied one by one. A few fields are normalised on
 * the way: missing MaxActivations becomes 0, and the default license type and product type strings
 * are parsed into typed values.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Collections.Generic;
using SoldeRo.Dto;

namespace SoldeRo
{
    public partial class Product : IProduct
    {
        /// <summary>
        /// Parameterless constructor, leaving every property at its default.
        /// </summary>
        public Product()
        {
        }

        internal Product(ProductDto product)
        {
            Id = product.Id;
            // Each collection is copied only when non-null. A null collection leaves its property
            // unassigned, while an empty one yields an empty array.
            if (product.UpgradeFrom != null)
            {
                List<ulong> ids = new List<ulong>();
                foreach (var upgFromItem in product.UpgradeFrom)
                {
                    ids.Add(upgFromItem);
                }
                UpgradeFrom = ids.ToArray();
            }

            if (product.ProductFeatures != null)
            {
                List<ProductFeature> features = new List<ProductFeature>();
                foreach (var feature in product.ProductFeatures)
                {
                    // Each feature DTO goes through the ProductFeature DTO constructor, which
                    // parses its validity duration and floating settings.
                    features.Add(new ProductFeature(feature));
                }

                ProductFeatures = features.ToArray();
            }

            if (product.CustomFields != null)
            {
                List<ProductCustomField> customFields = new List<ProductCustomField>();
                foreach (var customField in product.CustomFields)
                {
                    customFields.Add(new ProductCustomField(customField));
                }

                CustomFields = customFields.ToArray();
            }

            if (product.InstallationFiles != null)
            {
                List<InstallationFile> files = new List<InstallationFile>();
                foreach (var installationFile in product.InstallationFiles)
                {
                    files.Add(new InstallationFile(installationFile));
                }

                InstallationFiles = files.ToArray();
            }
            CreatedAt = product.CreatedAt;
            UpdatedAt = product.UpdatedAt;
            ProductName = product.Name;
            ShortCode = product.ShortCode;
            Active = product.Active;
            ValidDuration = product.ValidDuration;
            AllowTrial = product.AllowTrial;
            TrialDays = product.TrialDays;
            // A null MaxActivations from the DTO becomes 0.
            MaxActivations = product.MaxActivations ?? 0;
            HardwareIdRequired = product.HardwareIdRequired;
            IsUpgrade = product.IsUpgrade;
            SubscriptionDuration = product.SubscriptionDuration;
            EnableMaintenancePeriod = product.EnableMaintenancePeriod;
            MaintenanceDuration = product.MaintenanceDuration;
            IsFloating = product.IsFloating;
            IsFloatingCloud = product.IsFloatingCloud;
            FloatingUsers = product.FloatingUsers;
            FloatingTimeout = product.FloatingTimeout;
            // The license type string is converted by LicenseTypeExtensions.FromString, and the
            // product type below by Helpers.ParseProductTypeString.
            DefaultLicenseType = LicenseTypeExtensions.FromString(product.DefaultLicenseType);
            IsUserLocked = product.IsUserLocked;
            IsNodeLocked = product.IsNodeLocked;
            MaxConsumptions = product.MaxConsumptions;
            AuthorizationMethod = product.AuthorizationMethod;
            PreventVm = product.PreventVm;
            AllowOverages = product.AllowOverages;
            MaxOverages = product.MaxOverages;
            ResetConsumption = product.ResetConsumption;
            ConsumptionPeriod = product.ConsumptionPeriod;
            IsArchived = product.IsArchived;
            Company = product.Company;
            Metadata = product.Metadata;
            // Name and ProductName are both taken from the DTO's Name.
            Name = product.Name;
            ProductType = Helpers.ParseProductTypeString(product.Type);
            VersionFormat = product.VersionFormat;
            Version = product.Version;
            Platform = product.Platform;
            ProgrammingLangauge = product.ProgrammingLanguage;

            DownloadUrl = product.DownloadUrl;
            // The raw Features value is kept in the private field unchanged.
            _features = product.Features;
        }
    }
}
