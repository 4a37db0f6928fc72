/*
 * Message-only exception derived from SoldeRoException and exposed to COM through a dual class
 * interface.
 */
using System;
using System.Runtime.InteropServices;
namespace SoldeRo
{
    [Guid("F59B9300-128E-4616-9B28-FF52C936B566")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    [Serializable]
    public class InvalidLicenseFeatureException : SoldeRoException
    {
        /// <summary>
        /// This is the only constructor, so a message must be supplied.
        /// </summary>
        public InvalidLicenseFeatureException(string message) : base(message)
        {
        }
    }
}
