/*
 * Holds a license status as a ulong bit set serialized under the name "status". Values come from a
 * raw number, from one of five status names, or from UpdateFlag, which sets or clears the bits of
 * a Flags value.
 */
using System;
using System.Runtime.Serialization;

namespace SoldeRo
{
    internal partial class LicenseStatusInternal
    {
        [DataMember(Name = "status")]
        private ulong _status;

        public LicenseStatusInternal()
        {
            // The parameterless form starts at 1, the same value the "Active" name maps to.
            _status = 1;
        }

        public LicenseStatusInternal(ulong status)
        {
            _status = status;
        }

        public LicenseStatusInternal(string status)
        {
            // Only exact, case-sensitive names are recognized; any other string, including null,
            // leaves _status at 0, the same as "Inactive".
            if (status == "Active")
            {
                _status = 1;
            }
            else if (status == "Inactive")
            {
                _status = 0;
            }
            else if (status == "Disabled")
            {
                _status = 2;
            }
            else if (status == "Deleted")
            {
                _status = 8;
            }
            else if (status == "Expired")
            {
                _status = 4;
            }
        }

        public void UpdateFlag(Flags flag, bool isSet)
        {
            // Example: with _status 1 and a flag of value 4, setting gives 5 and clearing then
            // gives 1 again; other bits stay untouched.
            if (isSet)
                _status |= (ulong)flag;
            else
                _status &= ~(ulong)flag;
        }
    }
}
