using System;
using System.Runtime.InteropServices;

namespace SoldeRo
{
    /// <summary>
    /// COM-creatable wrapper around the static LicenseID factory methods.
    /// </summary>
    [Serializable]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("3D89DA7E-D94D-4D34-800C-BC7CD3D2959A")]
    public class LicenseIDFactory : ILicenseIDFactory
    {
        public ILicenseID CreateFromKey(string licenseKey)
        {
            return LicenseID.FromKey(licenseKey);
        }

        public ILicenseID CreateFromUser(string user, string password = "")
        {
            return LicenseID.FromUser(user, password);
        }
    }
}
