using System;
using System.Runtime.InteropServices;
using SoldeRo.Dto;

namespace SoldeRo
{
    /// <summary>
    /// Installation file represents your software app package or any related file that can be distributed to your customers.
    /// Each file has a version label used when releases are compared to each other or special update logic is applied.
    /// For example some releases are critical or deprecated. Each file also has a checksum to ensure integrity and prevent tampering.
    /// In some use cases, you distribute files separately from your software's main package, that's called "add-ons". 
    /// </summary>
    public partial class InstallationFile : IInstallationFile
    {
        /// <summary>
        /// Parameterless constructor for COM and serialization; every property keeps its default
        /// because none has a setter.
        /// </summary>
        public InstallationFile()
        {
            
        }
        /// <summary>
        /// All properties are get-only, so this constructor is the only place they are filled from
        /// the DTO.
        /// </summary>
        internal InstallationFile(InstallationFileDto installationFile)
        {
            Id = installationFile.Id;
            CreatedAt = installationFile.CreatedAt;
            UpdatedAt = installationFile.UpdatedAt;
            // Url is taken from FullLink and Md5Hash from HashMd5, so the names differ from the
            // DTO fields.
            Url = installationFile.FullLink;
            Version = installationFile.Version;
            Md5Hash = installationFile.HashMd5;
            Filename = installationFile.Filename;
            ReleaseDate = installationFile.ReleaseDate;
            Enabled = installationFile.Enabled;
            Environment = installationFile.Environment;
            EulaLink = installationFile.EulaLink;
            ReleaseNotesLink = installationFile.ReleaseNotesLink;
            Channel = installationFile.Channel;
            Size = installationFile.Size;
            RequiresVersion = installationFile.RequiresVersion;
            Product = installationFile.Product;
        }
    }
}
