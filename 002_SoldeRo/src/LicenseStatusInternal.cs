using System;
using System.Runtime.Serialization;

namespace SoldeRo
{
    [DataContract]
    internal class LicenseStatusInternal
    {
        [DataMember(Name = "status")]
        private ulong _status;

        /// <summary>
        /// The parameterless constructor starts at 1, the Active bit, unlike the public
        /// LicenseStatus default of 0.
        /// </summary>
        public LicenseStatusInternal()
        {
            _status = 1;
        }

        public LicenseStatusInternal(ulong status)
        {
            _status = status;
        }

        /// <summary>
        /// An unrecognized string leaves the status at 0, the same as "Inactive".
        /// </summary>
        public LicenseStatusInternal(string status)
        {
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

        public ulong Status() { return _status; }

        public bool IsActive() { return (_status & (ulong)Flags.Active) != 0; }

        /// <summary>
        /// Enabled is the absence of the Disabled bit, so 0 counts as enabled.
        /// </summary>
        public bool IsEnabled() { return (_status & (ulong)Flags.Disabled) == 0; }

        public bool IsExpired() { return (_status & (ulong)Flags.Expired) != 0; }

        public bool IsDeleted() { return (_status & (ulong)Flags.Deleted) != 0; }

        /// <summary>
        /// Valid requires exactly the Active bit and no other, so 5 (Active and Expired) is not
        /// valid.
        /// </summary>
        public bool IsValid() { return _status == (ulong)Flags.LicenseValidState; }

        public static implicit operator ulong(LicenseStatusInternal st) { return st._status; }

        public enum Flags
        {
            [EnumMember]
            Active = 1,

            [EnumMember]
            Disabled = 2,

            [EnumMember]
            Expired = 4,

            [EnumMember]
            Deleted = 8,

            /// <summary>
            /// This is an alias of Active, not a separate bit.
            /// </summary>
            [EnumMember]
            LicenseValidState = Active,
        }

        /// <summary>
        /// Sets or clears a single bit and leaves the other bits unchanged.
        /// </summary>
        public void UpdateFlag(Flags flag, bool isSet)
        {
            if (isSet)
                _status |= (ulong)flag;
            else
                _status &= ~(ulong)flag;
        }

        public bool Equal(ulong value) { return _status == value; }

        public bool Equal(LicenseStatusInternal value) { return value._status == _status; }
    }
}
