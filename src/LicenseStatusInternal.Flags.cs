/*
 * Holds a license status as a ulong bit set and answers each check by masking it. Active, Expired
 * and Deleted are true when their bit is set, while Enabled is true when the Disabled bit is
 * clear.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace SoldeRo
{
    [DataContract]
    internal partial class LicenseStatusInternal
    {
        /// <summary>
        /// The values are distinct powers of two, so several can be combined in one status.
        /// </summary>
        public enum Flags
        {
            [EnumMember]
            Active      = 0x01,
            [EnumMember]
            Disabled    = 0x02,
            [EnumMember]
            Expired     = 0x04,
            [EnumMember]
            Deleted     = 0x08,
            /// <summary>
            /// The valid state needs only Active. Other bits, even Expired, do not affect IsValid.
            /// This is an alias of Active, not a separate bit.
            /// </summary>
            [EnumMember]
            LicenseValidState = (int) (Active)
        }

        public ulong Status()
        {
            return _status;
        }

        public bool IsActive()
        {
            return (_status & (ulong)Flags.Active) != 0;
        }

        public bool IsEnabled()
        {
            // A status of 0 counts as enabled but not active.
            return (_status & (ulong)Flags.Disabled) == 0;
        }

        public bool IsExpired()
        {
            return (_status & (ulong)Flags.Expired) != 0;
        }

        public bool IsDeleted()
        {
            return (_status & (ulong)Flags.Deleted) != 0;
        }

        public bool IsValid()
        {
            // Example: status 0x05 (Active and Expired) is valid, since 0x05 masked with 0x01
            // gives 0x01.
            return (((ulong)Flags.LicenseValidState) & _status) == ((ulong)Flags.LicenseValidState);
        }

        /// <summary>
        /// Lets a status be used wherever a ulong is expected, yielding the raw bits.
        /// </summary>
        public static implicit operator ulong(LicenseStatusInternal st)
        {
            return st._status;
        }

        /// <summary>
        /// Compares the raw bits exactly, so 0x03 does not equal 0x01 even though both have Active
        /// set.
        /// </summary>
        public bool Equal(ulong value)
        {
            return _status == value;
        }

        public bool Equal(LicenseStatusInternal value)
        {
            return _status == value._status;
        }
    }
}
