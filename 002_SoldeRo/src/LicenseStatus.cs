using System;
using System.Runtime.InteropServices;
namespace SoldeRo
{
    [Guid("46A0C485-BAF7-4442-ACFF-AB07B8473928")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Serializable]
    public class LicenseStatus : ILicenseStatus
    {
        private readonly LicenseStatusInternal _status;
        public LicenseStatus()
        {
            // The public constructor starts at status 0, which reads as "Inactive".
            _status = new LicenseStatusInternal(0);
        }
        internal LicenseStatus(LicenseStatusInternal status)
        {
            _status = status;
        }

        public bool IsActive() { return _status.IsActive(); }

        public bool IsEnabled() { return _status.IsEnabled(); }

        public bool IsExpired() { return _status.IsExpired(); }

        public bool IsDeleted() { return _status.IsDeleted(); }

        public bool IsOk() { return _status.IsValid(); }

        /// <summary>
        /// The checks run in priority order: Deleted, then Disabled, then Expired, then Active. A
        /// status with both the Deleted and Active bits reads as "Deleted".
        /// </summary>
        public override string ToString()
        {
            if (IsDeleted())
                return "Deleted";
            if (!IsEnabled())
                return "Disabled";
            if (IsExpired())
                return "Expired";
            if (IsActive())
                return "Active";

            return "Inactive";
        }
    }
}
