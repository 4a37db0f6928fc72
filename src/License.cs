using System;
using System.Globalization;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using SoldeRo.Dto;

namespace SoldeRo
{
    /// <summary>
    /// Issued license built from a LicenseDto; the DataContract members form the serialized shape,
    /// and get-only members are filled only by the internal constructor.
    /// </summary>
    public partial class License : ILicense
    {
        [DataMember(Name = "customer")]
        internal CustomerDto LicensedTo
        {
            // Builds a new DTO on every read, so changes to the returned object never reach Owner.
            get
            {
                if (Owner == null)
                    return null;
                return new CustomerDto(Owner);
            }
            set
            {
                // Kept empty as Owner is an immutable property.
            }
        }

        [DataMember(Name = "product_features")]
        internal FeatureDto[] Features
        {
            // Builds a new array on every read and throws if ProductFeatures is null, which
            // happens with the parameterless constructor.
            get
            {
                List<FeatureDto> features = new List<FeatureDto>();
                foreach (var feature in ProductFeatures)
                {
                    features.Add(new FeatureDto(feature));
                }

                return features.ToArray();
            }
            set
            {
                // Kept empty as ProductFeatures is an immutable property.
            }
        }

        /// <summary>
        /// License signature
        /// </summary>
        [DataMember(Name = "license_signature")]
        public string Signature
        {
            get
            {
                // Always serializes an empty signature; anything deserialized into it is
                // discarded.
                return "";
            }
            set
            {
                // Kept empty as License.Signature is an immutable property.
            }
        }

        /// <summary>
        /// License activation state.
        /// </summary>
        [DataMember(Name = "license_active")]
        public bool IsActive
        {
            get
            {
                // IsActive, IsEnabled and IsExpired read Status, so they throw when Status is null
                // after the parameterless constructor.
                return Status.IsActive();
            }
            set
            {
                // Kept empty as IsActive is an immutable property.
            }
        }

        /// <summary>
        /// Whether the license is enabled (<code>true</code>) or not (<code>false</code>).
        /// </summary>
        [DataMember(Name = "license_enabled")]
        public bool IsEnabled
        {
            get
            {
               return Status.IsEnabled();
            }
            set
            {
                // Kept empty as IsEnabled is an immutable property.
            }
        }

        /// <summary>
        /// Whether the license is valid or expired.
        /// </summary>
        [DataMember(Name = "is_expired")]
        public bool IsExpired
        {
            get
            {
                return Status.IsExpired();
            }
            set
            {
                // Kept empty as IsExpired is an immutable property.
            }
        }

        /// <summary>
        /// License validity period string: the ValidityPeriod end date written as
        /// yyyy-MM-ddTHH:mm:ss.
        /// </summary>
        [DataMember(Name = "validity_period")]
        public string ValidityPeriodString
        {
            get
            {
                // Written without a time zone suffix; the value has to be read back as UTC for it
                // to match.
                return ValidityPeriod.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
            }
            set
            {
                // Kept empty as ValidityPeriod is an immutable property.
            }
        }

        /// <summary>
        /// License type - how customers can use license to activate and consume their licenses
        /// </summary>
        [DataMember(Name = "license_type")]
        public string TypeString
        {
            get
            {
                return LicenseType.ToStringUnformatted();
            }
            set
            {
                // Kept empty as LicenseType is an immutable property.
            }
        }

        /// <summary>
        /// License Maintenance period string: the MaintenancePeriod end date written as
        /// yyyy-MM-ddTHH:mm:ss.
        /// </summary>
        [DataMember(Name = "maintenance_period")]
        public string MaintenancePeriodString
        {
            get
            {
                // When the maintenance period is disabled this writes DateTime.MinValue,
                // 0001-01-01T00:00:00.
                return MaintenancePeriod.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
            }
            set
            {
                // Kept empty as MaintenancePeriod is an immutable property.
            }
        }

        [DataMember(Name = "custom_fields")]
        internal CustomFieldDto[] Fields
        {
            get
            {
                List<CustomFieldDto> customFields = new List<CustomFieldDto>();
                foreach (var customField in CustomFields)
                {
                    customFields.Add(new CustomFieldDto(customField));
                }

                return customFields.ToArray();
            }
            set
            {
                // Kept empty as CustomFields is an immutable property.
            }
        }

        public License() { }

        /// <summary>
        /// The constructor never checks the response for null; only collections, Customer and
        /// LicenseUser are checked.
        /// </summary>
        internal License(LicenseDto response)
        {
            Id = response.Id;
            LicenseKey = response.LicenseKey;
            LicenseType = LicenseTypeExtensions.FromString(response.LicenseType);
            Status = new LicenseStatus(new LicenseStatusInternal(response.Status));
            
            IsTrial = response.IsTrial;
            // Collections always start empty instead of null, so callers can iterate them without
            // a check.
            ProductFeatures = new List<LicenseFeature>();
            if (response.ProductFeatures != null)
            {
                foreach (LicenseFeatureDto featureDto in response.ProductFeatures)
                {
                    ProductFeatures.Add(new LicenseFeature(featureDto));
                }
            }

            // A missing timeout becomes 0 instead of null, so the serialized value is never
            // absent.
            FloatingTimeout = response.FloatingTimeout ?? 0;
            ValidityPeriod = response.ValidityPeriod;
            EnableMaintenancePeriod = response.EnableMaintenancePeriod;

            // When disabled, MaintenancePeriod stays DateTime.MinValue and
            // IsMaintenancePeriodExpired returns true.
            if (EnableMaintenancePeriod)
            {
                MaintenancePeriod = response.MaintenancePeriod;
            }

            if (response.Customer != null)
                Owner = new Customer(response.Customer);

            TotalConsumptions = response.TotalConsumptions;
            // A missing limit becomes 0, so 0 and null can no longer be told apart after loading.
            MaxConsumptions = response.MaxConsumptions ?? 0;
            MaxOverages = response.MaxOverages;
            AllowOverages = response.AllowOverages;
            MaxActivations = response.MaxActivations;
            TimesActivated = response.TimesActivated;
            // Cloud floating licenses also count as floating; IsFloatingCloud itself is never
            // assigned, so it stays false.
            IsFloating = response.IsFloating || response.IsFloatingCloud;
            FloatingUsers = response.FloatingUsers;
            FloatingInUseDevices = response.FloatingInUseDevices;

            if (response.LicenseUser != null)
                LicenseUser = new LicenseUser(response.LicenseUser);

            LicenseUsers = new List<LicenseUser>();
            if (response.LicenseUsers != null)
            {
                foreach (var userDto in response.LicenseUsers)
                {
                    LicenseUsers.Add(new LicenseUser(userDto));
                }
            }

            OrderStoreId = response.OrderStoreId;
            ActiveUpToDateDevices = response.ActiveUpToDateDevices;
            TotalActiveDevices = response.TotalActiveDevices;
            Product = new Product(response.Product);;
            CreatedAt = response.CreatedAt;
            UpdatedAt = response.UpdatedAt;
            LicenseKey = response.LicenseKey;
            TimeActivated = response.TimeActivated;
            TimeDisabled = response.TimeDisabled;
            SubscriptionId = response.SubscriptionId;
            LastCheck = response.LastCheck;
            StartDate = response.StartDate;
            PreventVm = response.PreventVm;
            ResetConsumption = response.ResetConsumption;
            ConsumptionPeriod = response.ConsumptionPeriod;
            TrialDays = response.TrialDays;
            Note = response.Note;
            MaxLicenseUsers = response.MaxLicenseUsers;
            TransferCount = response.TransferCount;
            Order = response.Order;
            OrderItem = response.OrderItem;
            DisabledUser = response.DisabledUser;
            LastActivationDevice = response.LastActivationDevice;
            Metadata = response.Metadata;
        }

        public DateTime MaintenancePeriodLocal()
        {
            return MaintenancePeriod.ToLocalTime();
        }

        /// <summary>
        /// Returns true when the license counts as expired; the order of the checks sets which rule
        /// wins.
        /// </summary>
        public bool Expired()
        {
            // Paid lease and subscription licenses never expire here, even when the server status
            // says expired.
            if (LicenseType == LicenseType.Lease || LicenseType == LicenseType.Subscription)
            {
                if (!IsTrial)
                    return false;
            }

            if (Status.IsExpired())
                return true;
            
            // Even with expired subscription, a new consumption usage can be sent after a renewal.
            if (LicenseType == LicenseType.Consumption)
                return false;

            // This compares against UTC, so ValidityPeriod must hold UTC for the check to be
            // correct.
            if (DateTime.UtcNow > ValidityPeriod)
            {
                return true;
            }
  
            return false;
        }

        /// <summary>
        /// Paid lease and consumption licenses report int.MaxValue, meaning no limit. Subscriptions
        /// are counted by date.
        /// </summary>
        public int DaysRemaining()
        {
            if ((LicenseType == LicenseType.Lease || LicenseType == LicenseType.Consumption) && !IsTrial)
            {
                return int.MaxValue;
            }
            // TimeSpan.Days truncates toward zero: 1.9 days left gives 1, and a past date gives 0
            // or a negative number.
            return (ValidityPeriod - DateTime.UtcNow).Days;
        }

        public int MaintenanceDaysRemaining()
        {
            
            // DateTime.MaxValue means no end date; returning int.MaxValue also avoids a
            // ToLocalTime overflow.
            if (MaintenancePeriod == DateTime.MaxValue)
            {
                return int.MaxValue;
            }
            
            // Counts calendar days in local time: ending tomorrow at 00:30 local gives 1 even if
            // less than a day is left.
            var remaining = MaintenancePeriod
                .ToLocalTime()
                .Date - DateTime.Now.Date;

            return remaining.Days;
        }

        /// <summary>
        /// Replaces only the first feature with the same code; when none matches, nothing is added
        /// and nothing is reported.
        /// </summary>
        public void ReplaceFeature(LicenseFeature feature)
        {
            for (var i = 0; i < ProductFeatures.Count; i++)
            {
                if (ProductFeatures[i].Code == feature.Code)
                {
                    ProductFeatures[i] = feature;
                    break;
                }
            }
        }

        /// <summary>
        /// Method to retrieve product feature; returns null if not found.
        /// Exact, case-sensitive match on the code; returns the first match, or null when there is
        /// none.
        /// </summary>
        public LicenseFeature GetFeature(string featureCode)
        {
            // The code match is case-sensitive and ordinal; the first match wins.
            for (var i = 0; i < ProductFeatures.Count; i++)
            {
                if (ProductFeatures[i].Code == featureCode)
                {
                    return ProductFeatures[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Returns Validity period, Validaty end date of license.
        /// Converted into Local timezone.
        /// </summary>
        public DateTime ValidityPeriodLocal()
        {
            return ValidityPeriod.ToLocalTime();
        }
    }
}
