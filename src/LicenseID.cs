using System;
using System.Runtime.InteropServices;

namespace SoldeRo
{
    /// <summary>
    /// Identifies a license by its key or by user credentials; a user name takes precedence over
    /// the key.
    /// </summary>
    public partial class LicenseID : ILicenseID
    {
        /// <summary>
        /// License Key, default is Empty
        /// </summary>
        public string Key { get; private set; } = "";

        /// <summary>
        /// License User, default is Empty
        /// </summary>
        public string User { get; private set; } = "";

        /// <summary>
        /// License User Password, default is Empty
        /// </summary>
        public string Password { get; private set; } = "";

        /// <summary>
        /// Password is ignored here; an ID with only a password counts as empty.
        /// </summary>
        public bool IsEmpty()
        {
            // Empty only when both User and Key are null or empty.
            return String.IsNullOrEmpty(Id());
        }

        public string Id()
        {
            // When both are set the user wins, so the ID no longer reflects the key.
            if (!String.IsNullOrEmpty(User))
            {
                return User;
            }

            return Key;
        }

        public static LicenseID FromKey(string licenseKey)
        {
            return new LicenseID() { Key = licenseKey };
        }

        public static LicenseID FromUser(string user, string password = "")
        {
            // The password defaults to the empty string, not null.
            return new LicenseID() { User = user, Password = password };
        }
    }
}
