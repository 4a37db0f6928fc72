using System;
using System.Runtime.InteropServices;

namespace SoldeRo
{
    /// <summary>
    /// Usage history interface.
    /// </summary>
    [Guid("F3067233-0307-4E8F-AD96-4BB02DADAE7F")]
    public interface IUsageHistory
    {
        /// <summary>
        /// Usage history ID.
        /// </summary>
        ulong Id { get; }

        /// <summary>
        /// Time the usage was logged (UTC).
        /// </summary>
        DateTime Time { get; }

        /// <summary>
        /// License ID.
        /// </summary>
        ulong License { get; }

        /// <summary>
        /// Device the usage is attached to.
        /// </summary>
        Device Device { get; }

        /// <summary>
        /// License user the usage is attributed to.
        /// </summary>
        LicenseUser LicenseUser { get; }

        /// <summary>
        /// Source library/plugin.
        /// </summary>
        string Source { get; }

        /// <summary>
        /// SDK version.
        /// </summary>
        string SdkVersion { get; }

        /// <summary>
        /// Severity level.
        /// </summary>
        string Level { get; }

        /// <summary>
        /// Short description.
        /// </summary>
        string Text { get; }

        /// <summary>
        /// Details.
        /// </summary>
        string Data { get; }

        /// <summary>
        /// Product feature ID.
        /// </summary>
        ulong LicenseProductFeature { get; }
    }
}
