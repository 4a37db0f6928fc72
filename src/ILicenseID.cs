using System.Runtime.InteropServices;

namespace SoldeRo
{
    /// <summary>
    /// Represents license identifier interface.
    /// This interface provide methods to identify license.
    /// </summary>
    [Guid("FB9AA7A3-CDC7-499F-B82F-93BF137D20BC")]
    public interface ILicenseID
    {
        /// <summary>
        /// Value of the license key (empty if not key-based).
        /// License Key (could be empty for user method)
        /// </summary>
        string Key { get; }

        /// <summary>
        /// User name (Empty if key-based).
        /// Returns User email (Could be empty if license was identified by Key).
        /// </summary>
        string User { get; }

        /// <summary>
        /// Password (Empty if key-based).
        /// Returns User password (Could be empty if license was identified by Key).
        /// </summary>
        string Password { get; }

        /// <summary>
        /// Checks if authorization method is key-based and key is not empty, or if user-based and both user and password are not empty.
        /// If return <code>true</code> ID is not valid.
        /// </summary>
        /// <returns><code>true</code> if ID not valid</returns>
        bool IsEmpty();

        /// <summary>
        /// Checks if the identifier is valid.
        /// If return <code>true</code> ID is not empty.
        /// </summary>
        /// <returns><code>true</code> if ID is not empty</returns>
        bool IsValid();

        /// <summary>
        /// Obtains a literal string value that will be used as the identifier.
        /// </summary>
        /// <returns>Identifier.</returns>
        /// <returns>license key or user email</returns>
        string Id();
    }
}
