/*
 * Public wrapper around a LicenseStatusInternal flag holder; the parameterless constructor starts
 * from status 0, and ToString names the state by checking flags in a fixed precedence.
 */
using System;
using System.Runtime.InteropServices;
namespace SoldeRo
{
    public partial class LicenseStatus : ILicenseStatus
    {
        private readonly LicenseStatusInternal _status;
        public LicenseStatus()
        {
            // Zero is passed explicitly, unlike LicenseStatusInternal's parameterless constructor,
            // which starts at 1.
            _status = new LicenseStatusInternal(0);
        }
        internal LicenseStatus(LicenseStatusInternal status)
        {
            _status = status;
        }

        /// <summary>
        /// Order matters: a deleted license reads "Deleted" even if also disabled or expired, and
        /// "Disabled" wins over "Expired".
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
