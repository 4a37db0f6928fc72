/*
 * Message-only exception derived from SoldeRoException and registered for COM under its own fixed
 * GUID.
 */
using System;
using System.Runtime.InteropServices;
namespace SoldeRo
{
    [Guid("3AD318D8-A112-33E0-969F-EB44C2FA553D")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    [Serializable]
    public class AppVersionNotFoundException : SoldeRoException
    {
        /// <summary>
        /// The message goes unchanged to the base constructor.
        /// </summary>
        public AppVersionNotFoundException(string message) : base(message)
        {
        }
    }
}
