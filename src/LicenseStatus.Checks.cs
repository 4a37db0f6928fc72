/*
 * Forwards each status check to the internal flag set held in _status. IsOk maps to IsValid, which
 * requires only the Active bit.
 */
using System;
using System.Runtime.InteropServices;

namespace SoldeRo
{
    [Serializable]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("46A0C485-BAF7-4442-ACFF-AB07B8473928")]
    public partial class LicenseStatus : ILicenseStatus
    {
        public bool IsActive()
        {
            return _status.IsActive();
        }

        /// <summary>
        /// Enabled means the Disabled bit is clear, not that the Active bit is set.
        /// </summary>
        public bool IsEnabled()
        {
            return _status.IsEnabled();
        }

        public bool IsExpired()
        {
            return _status.IsExpired();
        }

        public bool IsDeleted()
        {
            return _status.IsDeleted();
        }

        public bool IsOk()
        {
            return _status.IsValid();
        }
    }
}
