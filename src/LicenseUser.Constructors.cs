/*
 * Part of LicenseUser: an empty constructor for callers who build a user themselves, and an
 * internal one that copies each profile field from the API's LicenseUserDto. Password is declared
 * here, but the DTO constructor never sets it, so users read back from the API carry no password.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SoldeRo
{
    public partial class LicenseUser : ILicenseUser
    {
        public LicenseUser()
        {
        }

        internal LicenseUser(Dto.LicenseUserDto user)
        {
            TrueEmail = user.TrueEmail;
            Id = user.Id;
            Email = user.Email;
            FirstName = user.FirstName;
            LastName = user.LastName;
            LastLogin = user.LastLogin;
            CreatedAt = user.CreatedAt;
            UpdatedAt = user.UpdatedAt;
            IsActive = user.IsActive;
            IsStaff = user.IsStaff;
            PhoneNumber = user.PhoneNumber;
            SubscribedToEmail = user.SubscribedToEmail;
            AcquiredConsent = user.AcquiredConsent;
            // IsManager is nullable on the DTO; a missing value becomes false.
            IsManager = user.IsManager.GetValueOrDefault();
            InitialPassword = user.InitialPassword;
            IsInitialPassword = user.IsInitialPassword;
            IsNewUser = user.NewUser;
        }

        public string Password { get; set; }
    }
}
