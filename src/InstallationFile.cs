using System;
using System.Runtime.InteropServices;

namespace SoldeRo
{
    /// <summary>
    /// Represents a registered installation file in SoldeRo
    /// </summary>
    [Guid("1FB87AFE-5311-3518-A2D1-87050810BFCC")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Serializable()]
    public partial class InstallationFile : IInstallationFile
    {
        /// <summary>
        /// Read-only auto-properties with no constructor shown, so every value stays at its default
        /// unless it is set through reflection or deserialization.
        /// </summary>
        public string Url { get; }
        public string Version { get; }
        public string Md5Hash { get; }
        public ulong Id { get; }
        public DateTime CreatedAt { get; }
        public DateTime UpdatedAt { get; }
        public string Filename { get; }
        public string ReleaseDate { get; }
        public bool Enabled { get; }
        public string Environment { get; }
        public string EulaLink { get; }
        public string ReleaseNotesLink { get; }
        public string Channel { get; }
        /// <summary>
        /// Size is held as a string, not a number.
        /// Size and ReleaseDate stay strings as they arrive and are not parsed here.
        /// </summary>
        public string Size { get; }
        public ulong Product { get; }
        public string RequiresVersion { get; }
    }
}
