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
        /// License ID is valid when it is not empty.
        /// </summary>
        public bool IsValid()
        {
            return !IsEmpty();
        }
    }
}
