using System.Runtime.InteropServices;

namespace SoldeRo
{
    /// <summary>
    /// InstallationFile interface.
    /// </summary>
    [Guid("4C5F3895-9C1E-424E-A017-A6A23DBE4B3E")]
    public interface IInstallationFile
    {
        /// <summary>
        /// Md5Hash.
        /// </summary>
        string Md5Hash { get; }

        /// <summary>
        /// Url.
        /// </summary>
        string Url { get; }

        /// <summary>
        /// Version.
        /// </summary>
        string Version { get; }

        /// <summary>
        /// RequiresVersion.
        /// </summary>
        string RequiresVersion { get; }

        /// <summary>
        /// ID.
        /// </summary>
        ulong Id { get; }

        /// <summary>
        /// Product.
        /// </summary>
        ulong Product { get; }

        /// <summary>
        /// CreatedAt.
        /// </summary>
        System.DateTime CreatedAt { get; }

        /// <summary>
        /// UpdatedAt.
        /// </summary>
        System.DateTime UpdatedAt { get; }

        /// <summary>
        /// Filename.
        /// </summary>
        string Filename { get; }

        /// <summary>
        /// ReleaseDate.
        /// </summary>
        string ReleaseDate { get; }

        /// <summary>
        /// Enabled.
        /// </summary>
        bool Enabled { get; }

        /// <summary>
        /// Environment.
        /// </summary>
        string Environment { get; }

        /// <summary>
        /// EulaLink.
        /// </summary>
        string EulaLink { get; }

        /// <summary>
        /// ReleaseNotesLink.
        /// </summary>
        string ReleaseNotesLink { get; }

        /// <summary>
        /// Channel.
        /// </summary>
        string Channel { get; }

        /// <summary>
        /// Size.
        /// </summary>
        string Size { get; }

    }
}
