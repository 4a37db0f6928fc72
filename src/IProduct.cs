using System;
using System.Runtime.InteropServices;

namespace SoldeRo
{
    /// <summary>
    /// Product interface.
    /// </summary>
    [Guid("63FED2F9-7687-4521-87FA-C7AA4F3D2B0D")]
    public interface IProduct
    {
        /// <summary>
        /// Product ID.
        /// </summary>
        ulong Id { get; }

        /// <summary>
        /// Product name.
        /// </summary>
        string ProductName { get; }

        /// <summary>
        /// Short code.
        /// </summary>
        string ShortCode { get; }

        /// <summary>
        /// Product activity status.
        /// </summary>
        bool Active { get; }

        /// <summary>
        /// Product valid duration.
        /// </summary>
        string ValidDuration { get; }

        /// <summary>
        /// Allow trial.
        /// </summary>
        bool AllowTrial { get; }

        /// <summary>
        /// Trial days.
        /// </summary>
        int TrialDays { get; }

        /// <summary>
        /// Max activations.
        /// </summary>
        int MaxActivations { get; }

        /// <summary>
        /// Hardware id required?
        /// </summary>
        bool HardwareIdRequired { get; }

        /// <summary>
        /// Is upgrade?
        /// </summary>
        bool IsUpgrade { get; }

        /// <summary>
        /// Upgrade from product IDs.
        /// </summary>
        ulong[] UpgradeFrom { get; }

        /// <summary>
        /// Product features.
        /// </summary>
        ProductFeature[] ProductFeatures { get; }

        /// <summary>
        /// Custom fields.
        /// </summary>
        ProductCustomField[] CustomFields { get; }

        /// <summary>
        /// Installation files.
        /// </summary>
        InstallationFile[] InstallationFiles { get; }

        /// <summary>
        /// Created date.
        /// </summary>
        DateTime CreatedAt { get; }

        /// <summary>
        /// Updated date.
        /// </summary>
        DateTime UpdatedAt { get; }

        /// <summary>
        /// Subscription duration.
        /// </summary>
        string SubscriptionDuration { get; }

        /// <summary>
        /// Enable maintenance period.
        /// </summary>
        bool EnableMaintenancePeriod { get; }

        /// <summary>
        /// Maintenance duration.
        /// </summary>
        string MaintenanceDuration { get; }

        /// <summary>
        /// Is floating.
        /// </summary>
        bool IsFloating { get; }

        /// <summary>
        /// Is floating cloud?
        /// </summary>
        bool IsFloatingCloud { get; }

        /// <summary>
        /// Floating users.
        /// </summary>
        int FloatingUsers { get; }

        /// <summary>
        /// Floating timeout.
        /// </summary>
        int FloatingTimeout { get; }

        /// <summary>
        /// Default license type.
        /// </summary>
        LicenseType DefaultLicenseType { get; }

        /// <summary>
        /// Is user locked?
        /// </summary>
        bool IsUserLocked { get; }

        /// <summary>
        /// Is node locked?
        /// </summary>
        bool IsNodeLocked { get; }

        /// <summary>
        /// Max consumptions.
        /// </summary>
        long MaxConsumptions { get; }

        /// <summary>
        /// Authorization method.
        /// </summary>
        string AuthorizationMethod { get; }

        /// <summary>
        /// Prevent VM.
        /// </summary>
        bool PreventVm { get; }

        /// <summary>
        /// Allow overages.
        /// </summary>
        bool AllowOverages { get; }

        /// <summary>
        /// Max overages.
        /// </summary>
        long MaxOverages { get; }

        /// <summary>
        /// Reset consumption?
        /// </summary>
        bool ResetConsumption { get; }

        /// <summary>
        /// Consumption period.
        /// </summary>
        ConsumptionPeriod ConsumptionPeriod { get; }

        /// <summary>
        /// Is archived?
        /// </summary>
        bool IsArchived { get; }

        /// <summary>
        /// Company.
        /// </summary>
        uint Company { get; }

        /// <summary>
        /// Metadata.
        /// </summary>
        string Metadata { get; }

        /// <summary>
        /// Name.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Product type.
        /// </summary>
        EProductType ProductType { get; }

        /// <summary>
        /// Version format.
        /// </summary>
        string VersionFormat { get; }

        /// <summary>
        /// Version.
        /// </summary>
        string Version { get; }

        /// <summary>
        /// Platform.
        /// </summary>
        string Platform { get; }

        /// <summary>
        /// Programming language.
        /// </summary>
        string ProgrammingLangauge { get; }

        /// <summary>
        /// Download URL.
        /// </summary>
        string DownloadUrl { get; }
    }
}
