using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SoldeRo
{
    [Guid("3611F48A-4A0D-4C74-A2B7-D2FE88763630")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Serializable]
    public class LicenseUser : ILicenseUser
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
            // A missing manager flag becomes false.
            IsManager = user.IsManager.GetValueOrDefault();
            InitialPassword = user.InitialPassword;
            IsInitialPassword = user.IsInitialPassword;
            IsNewUser = user.NewUser;
        }

        public uint Id { get; }

        public DateTime LastLogin { get; }

        public string Email { get; set; }

        public string TrueEmail { get; set; }

        public DateTime CreatedAt { get; }

        public DateTime UpdatedAt { get; }

        public bool IsActive { get; }

        public bool IsStaff { get; }

        public bool IsNewUser { get; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string PhoneNumber { get; set; }

        public bool SubscribedToEmail { get; }

        public DateTime AcquiredConsent { get; }

        public bool IsManager { get; set; }

        public string InitialPassword { get; }

        /// <summary>
        /// The password is never filled from the service data, so it stays null unless a caller
        /// sets it.
        /// </summary>
        public string Password { get; set; }

        public bool IsInitialPassword { get; }
    }
}
