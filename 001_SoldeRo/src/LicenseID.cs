using System;
using System.Runtime.InteropServices;

namespace SoldeRo
{
    [Serializable]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("4995B57E-5DD7-42F2-8155-287DC98304AB")]
    public partial class LicenseID : ILicenseID
    {
        /// <summary>
        /// License Key, default is Empty
        /// </summary>
        public string Key { get; } = "";

        /// <summary>
        /// License User, default is Empty
        /// </summary>
        public string User { get; } = "";

        /// <summary>
        /// License User Password, default is Empty
        /// </summary>
        public string Password { get; } = "";

        /// <summary>
        /// Password is ignored here; an ID with only a password counts as empty.
        /// </summary>
        public bool IsEmpty()
        {
            return Key.Length == 0 && User.Length == 0;
        }

        public bool IsValid()
        {
            return !IsEmpty();
        }

        /// <summary>
        /// Key takes precedence: when both key and user are set, the key is used.
        /// </summary>
        public string Id()
        {
            return Key.Length > 0 ? Key : User;
        }

        public static LicenseID FromKey(string licenseKey)
        {
            return new LicenseID(licenseKey: licenseKey);    
        }

        public static LicenseID FromUser(string user, string password = "")
        {
            return new LicenseID(user: user, password: password);
        }
    }
}
