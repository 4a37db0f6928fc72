using System;
using System.Runtime.InteropServices;

namespace SoldeRo
{
    /// <summary>
    /// Identifies a license by its key or by user credentials; a user name takes precedence over
    /// the key.
    /// </summary>
    [Guid("4995B57E-5DD7-42F2-8155-287DC98304AB")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Serializable]
    public class LicenseID : ILicenseID
    {
        public string Key { get; private set; }

        public string User { get; private set; }

        public string Password { get; private set; }

        public bool IsEmpty()
        {
            // Empty only when both User and Key are null or empty.
            return String.IsNullOrEmpty(Id());
        }

        /// <summary>
        /// License ID is valid when it is not empty.
        /// </summary>
        public bool IsValid()
        {
            return !IsEmpty();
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
