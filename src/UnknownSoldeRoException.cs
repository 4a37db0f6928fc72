/*
 * Exception derived from SoldeRoException and exposed to COM; it takes either a message or a
 * message with an inner exception.
 */
using System;
using System.Runtime.InteropServices;
namespace SoldeRo
{
    [Guid("CC2E3351-76B2-499C-935D-554B1F0AA3F3")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    [Serializable]
    public class UnknownSoldeRoException : SoldeRoException
    {
        public UnknownSoldeRoException(string message) : base(message)
        {
        }

        /// <summary>
        /// Passes both the message and the inner exception to the base constructor.
        /// </summary>
        public UnknownSoldeRoException(string message, Exception innerException): base(message, innerException) { }
    }
}
