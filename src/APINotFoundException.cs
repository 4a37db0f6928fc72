/*
 * Message-only exception derived from SoldeRoException and made visible to COM clients.
 */
using System;
using System.Runtime.InteropServices;
namespace SoldeRo
{
    /// <summary>
    /// The fixed GUID keeps this class's COM identity stable across builds.
    /// </summary>
    [Guid("E17C6F1D-4895-435F-AC52-2CD3BC766787")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    [Serializable]
    public class APINotFoundException : SoldeRoException
    {
        public APINotFoundException(string message) : base(message)
        {
        }
    }
}
