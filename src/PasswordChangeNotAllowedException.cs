/*
 * Message-only exception derived from SoldeRoException and visible to COM through a dual class
 * interface.
 */
using System;
using System.Runtime.InteropServices;
namespace SoldeRo
{
    [Guid("01A0548D-E719-40B6-9B8D-1CB3553D7F3F")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    [Serializable]
    public class PasswordChangeNotAllowedException : SoldeRoException
    {
        /// <summary>
        /// The message goes unchanged to the base constructor.
        /// </summary>
        public PasswordChangeNotAllowedException(string message) : base(message)
        {
        }
    }
}
