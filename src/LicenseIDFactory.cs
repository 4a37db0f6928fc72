/*
 * COM-visible factory that hands both ways of building a license identity, from a key or from a
 * user, straight to LicenseID's static builders.
 */
using System;
using System.Runtime.InteropServices;

namespace SoldeRo
{
    [Guid("3D89DA7E-D94D-4D34-800C-BC7CD3D2959A")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Serializable]
    public class LicenseIDFactory : ILicenseIDFactory
    {
        public ILicenseID CreateFromKey(string licenseKey)
        {
            return LicenseID.FromKey(licenseKey);
        }

        /// <summary>
        /// Omitting password passes an empty string to LicenseID.FromUser.
        /// </summary>
        public ILicenseID CreateFromUser(string user, string password = "")
        {
            return LicenseID.FromUser(user, password);
        }
    }
}
