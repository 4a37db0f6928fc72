using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using SoldeRo.Dto;

namespace SoldeRo
{
    /// <summary>
    /// Request body for creating a license; with EmitDefaultValue false, zero, false and null
    /// values are left out of the JSON.
    /// </summary>
    public partial class LicenseDetails : ILicenseDetails
    {
        [DataMember(Name = "license_type", IsRequired = false, EmitDefaultValue = false)]
        private string _licenseType;

        /// <summary>
        /// These defaults go out with every request unless they are overridden or cleared with
        /// SetPolicyCode.
        /// </summary>
        public LicenseDetails()
        {
            // Default license type is perpetual
            _licenseType = "perpetual";

            // Default max activations is 1
            MaxActivations = 1;

            // Default max consumptions is 0. Never send this value. Not supported for other license types than consumption.
            MaxConsumptions = 0;

            IsTrial = false;
            EnableMaintenancePeriod = false;

            ConsumptionPeriod = ConsumptionPeriod.None;
        }

        /// <summary>
        /// Max consumption
        /// With EmitDefaultValue false, 0 is never serialized, so only positive limits reach the
        /// server.
        /// </summary>
        [DataMember(Name = "max_consumptions", EmitDefaultValue = false)]
        public long MaxConsumptions { get; set; } = 0;

        /// <summary>
        /// The DTO array is what gets serialized; the public ProductFeatures property converts to
        /// and from it on every access.
        /// </summary>
        [DataMember(Name = "product_features", EmitDefaultValue = false)]
        private ProductFeatureDto[] _productFeatures { get; set; }

        /// <summary>
        /// Ability to add license features to the license during creation.
        /// The members below without DataMember stay out of the data contract written by
        /// DataContract serializers.
        /// </summary>
        public ProductFeature[] ProductFeatures
        {
            // Returns a fresh copy each time, so changes to its items are not stored; assign the
            // whole array to change it.
            get
            {
                if (_productFeatures == null)
                    return null;
                List<ProductFeature> featureList = new List<ProductFeature>();

                foreach (var feature in _productFeatures)
                {
                    featureList.Add(new ProductFeature(feature));
                }
                return featureList.ToArray();
            }
            set
            {
                // Null clears the features, which then leaves the field out of the request.
                if (value == null)
                {
                    _productFeatures = null;
                    return;
                }
                List<ProductFeatureDto> featureList = new List<ProductFeatureDto>();
                foreach (var feature in value)
                {
                    featureList.Add(new ProductFeatureDto(feature));
                }
                _productFeatures = featureList.ToArray();
            }
        }

        /// <summary>
        /// Default value: <term>LicenseTypeExtensions.Perpetual</term>
        /// </summary>
        public LicenseType Type
        {
            get
            {
                // After SetPolicyCode this converts a null string, so the result depends on how
                // FromString handles null.
                return LicenseTypeExtensions.FromString(_licenseType);
            }
            set
            {
                _licenseType = value.ToStringUnformatted();
            }
        }

        /// <summary>
        /// Default value: false
        /// </summary>
        [DataMember(Name = "is_trial", EmitDefaultValue = false)]
        public bool IsTrial { get; set; }

        /// <summary>
        /// Default value: false
        /// </summary>
        [DataMember(Name = "enable_maintenance_period", EmitDefaultValue = false)]
        public bool EnableMaintenancePeriod { get; set; }

        /// <summary>
        /// Raw string form of the consumption period; ConsumptionPeriod below is the typed form and
        /// is not written under this name.
        /// </summary>
        [DataMember(Name = "consumption_period", EmitDefaultValue = false)]
        public string ConsumptionPeriodStr { get
            {
                // The stored enum is turned into a string for serialization, so the enum property
                // is the only stored value.
                return ConsumptionPeriodExtensions.ToString(ConsumptionPeriod);
            }
            set
            {
                ConsumptionPeriod = ConsumptionPeriodExtensions.FromString(value);
            }
        }

         public ConsumptionPeriod ConsumptionPeriod { get; set; }

        /// <summary>
        /// Ability to add users to the license during creation.
        /// </summary>
        [DataMember(Name = "users", EmitDefaultValue = false)]
        private LicenseUserDto[] _licenseUsers { get; set; }

        /// <summary>
        /// Same copy-on-read and null-clears rules as ProductFeatures.
        /// </summary>
        public LicenseUser[] LicenseUsers
        {
            get
            {
                if (_licenseUsers == null)
                    return null;

                List<LicenseUser> licenseUserList = new List<LicenseUser>();
                foreach (var licenseUser in _licenseUsers)
                {
                    licenseUserList.Add(new LicenseUser(licenseUser));
                }
                return licenseUserList.ToArray();
            }
            set
            {
                if (value == null)
                {
                    _licenseUsers = null;
                    return;
                }
                List<LicenseUserDto> licenseList = new List<LicenseUserDto>();
                foreach (var licUser in value)
                {
                    licenseList.Add(new LicenseUserDto(licUser));
                }
                _licenseUsers = licenseList.ToArray();
            }
        }

        /// <summary>
        /// Ability to add custom fields to the license during creation.
        /// </summary>
        [DataMember(Name = "custom_fields", IsRequired = false, EmitDefaultValue = false)]
        private CustomFieldDto[] _customFields { get; set; }
        /// <summary>
        /// Same copy-on-read and null-clears rules as ProductFeatures.
        /// </summary>
        public CustomField[] CustomFields
        {
            get
            {
                if (_customFields == null)
                    return null;

                List<CustomField> customFieldList = new List<CustomField>();
                foreach (var customField in _customFields)
                {
                    customFieldList.Add(new CustomField(customField));
                }
                return customFieldList.ToArray();
            }
            set
            {
                if (value == null)
                {
                    _customFields = null;
                    return;
                }
                List<CustomFieldDto> customFieldList = new List<CustomFieldDto>();
                foreach (var customField in value)
                {
                    customFieldList.Add(new CustomFieldDto(customField));
                }
                _customFields = customFieldList.ToArray();
            }
        }

        /// <summary>
        /// Call this after setting Type and MaxActivations, because it clears both; setting them
        /// afterwards sends them again.
        /// </summary>
        public void SetPolicyCode(string policyCode)
        {
            PolicyCode = policyCode;
            // Policy specifies max activations, set it to 0 to not send redundant.
            MaxActivations = 0;
            // Policy specifies type, set it to null to not send redundant.
            _licenseType = null;
        }
    }
}
