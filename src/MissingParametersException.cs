/*
 * Message-only exception derived from SoldeRoException and exposed to COM under a fixed GUID.
 */
using System;
using System.Runtime.InteropServices;
namespace SoldeRo
{
    [Guid("B9D7E7F6-BFDC-4403-9432-5089016B7B4E")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    [Serializable]
    public class MissingParametersException : SoldeRoException
    {
        /// <summary>
        /// The message is passed unchanged to the base constructor.
        /// </summary>
        public MissingParametersException(string message) : base(message)
        {
        }
    }
}
