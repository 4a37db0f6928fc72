/*
 * Message-only exception derived from SoldeRoException and exposed to COM with a dual class
 * interface.
 */
using System;
using System.Runtime.InteropServices;
namespace SoldeRo
{
    [Guid("F5498B1D-3A97-32DF-AD5E-6D0FA6D98662")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    [Serializable]
    public class LicenseServerException : SoldeRoException
    {
        /// <summary>
        /// The message is passed straight to the base constructor.
        /// </summary>
        public LicenseServerException(string message) : base(message)
        { }
    }
}
