using System.Runtime.InteropServices;

namespace SoldeRo
{
    /// <summary>
    /// Represents license identifier interface.
    /// </summary>
    [Guid("FB9AA7A3-CDC7-499F-B82F-93BF137D20BC")]
    public interface ILicenseID
    {
        /// <summary>
        /// Value of the license key (empty if not key-based).
        /// </summary>
        string Key { get; }

        /// <summary>
        /// User name (Empty if key-based).
        /// </summary>
        string User { get; }

        /// <summary>
        /// Password (Empty if key-based).
        /// </summary>
        string Password { get; }

        /// <summary>
        /// Checks if authorization method is key-based and key is not empty, or if user-based and both user and password are not empty.
        /// </summary>
        /// <returns></returns>
        bool IsEmpty();

        /// <summary>
        /// Checks if the identifier is valid.
        /// </summary>
        /// <returns></returns>
        bool IsValid();

        /// <summary>
        /// Obtains a literal string value that will be used as the identifier.
        /// </summary>
        /// <returns>Identifier.</returns>
        string Id();
    }
}
