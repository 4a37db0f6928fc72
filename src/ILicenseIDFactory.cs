using System.Runtime.InteropServices;
namespace SoldeRo
{
    /// <summary>
    /// Factory class for creation of instances of LicenseId interface.
    /// Lets COM clients, which cannot call static members, create license IDs.
    /// </summary>
    [Guid("F7BDD49A-61DA-4F67-9FA9-8FA12F687ADF")]
    public interface ILicenseIDFactory
    {
        /// <summary>
        /// Creates a key-based identifier.
        /// </summary>
        ILicenseID CreateFromKey(string licenseKey);

        /// <summary>
        /// Creates a user-based identifier. The password defaults to an empty string.
        /// Password defaults to empty so an ID can be made from the user alone.
        /// </summary>
        ILicenseID CreateFromUser(string user, string password = "");
    }
}
