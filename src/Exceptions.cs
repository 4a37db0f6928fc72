/*
 * Defines a base error type derived from ApplicationException, plus three subclasses for
 * configuration problems and for a license or product that cannot be found; each is marked
 * serializable and COM-visible with an auto-dual class interface.
 */
using System;
using System.Runtime.InteropServices;

namespace SoldeRo
{
    /// <summary>
    /// Base for the library's errors, so callers can catch SoldeRoException to handle all of them.
    /// The fixed GUIDs keep COM identities stable.
    /// </summary>
    [Serializable]
    [Guid("66700DBC-E84B-3659-B238-C255798BC5C7")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public class SoldeRoException : ApplicationException
    {
        public SoldeRoException(string message) : base(message) { }
        /// <summary>
        /// Only the base type accepts an inner exception; the three subclasses pass just a message.
        /// </summary>
        public SoldeRoException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// Each subclass adds no members beyond its message constructor, so only the type itself tells
    /// these errors apart.
    /// </summary>
    [Serializable]
    [Guid("957EFED1-5EBB-3E7E-8982-CFACF45E1A44")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public class ConfigurationException : SoldeRoException
    {
        public ConfigurationException(string message) : base(message) { }
    }

    [Serializable]
    [Guid("AA10AF3F-CBEC-30C5-BACD-3523C2079052")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public class LicenseNotFoundException : SoldeRoException
    {
        public LicenseNotFoundException(string message) : base(message) { }
    }

    [Serializable]
    [Guid("1F773FCF-A744-3E95-BCD3-A3406A4E5E09")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public class ProductNotFoundException : SoldeRoException
    {
        public ProductNotFoundException(string message) : base(message) { }
    }
}
