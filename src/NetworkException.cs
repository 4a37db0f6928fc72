/*
 * Exception derived from SoldeRoException and exposed to COM, built either from a message or from
 * an underlying exception.
 */
using System;
using System.Runtime.InteropServices;
namespace SoldeRo
{
    [Guid("C9A411C1-7A4C-4B57-8871-8798B938A309")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    [Serializable]
    public class NetworkException : SoldeRoException
    {
        public NetworkException(string message) : base(message)
        {
        }

        /// <summary>
        /// Passes the given exception to the base constructor together with a fixed
        /// connection-failure message.
        /// </summary>
        public NetworkException(Exception innerException) : base("Could not connect to licensing platform.", innerException)
        { }
    }
}
