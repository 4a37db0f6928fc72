using System;
using System.Runtime.InteropServices;

namespace SoldeRo
{
    /// <summary>
    /// Public user model; server-owned members have internal setters, so only this library fills
    /// them.
    /// </summary>
    [Serializable]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("3611F48A-4A0D-4C74-A2B7-D2FE88763630")]

    public partial class LicenseUser : ILicenseUser
    {
        /// <summary>
        /// Unique code provided by the system to the user.
        /// </summary>
        public uint Id { get; internal set; } = 0;

        /// <summary>
        /// Datetime of user's last login.
        /// </summary>
        public DateTime LastLogin { get; internal set; } = DateTime.Now;

        /// <summary>
        /// User account email.
        /// Transfering the email to server will be with Transfer ID tag
        /// </summary>
        public string Email { get; set; } = "";

        /// <summary>
        /// Contains actual user account email.
        /// </summary>
        public string TrueEmail { get; set; } = "";

        /// <summary>
        /// The date when the device user was created in the cloud system.
        /// </summary>
        public DateTime CreatedAt { get; internal set; } = DateTime.Now;

        /// <summary>
        /// The date when the device user was updated in the cloud system.
        /// </summary>
        public DateTime UpdatedAt { get; internal set; } = DateTime.Now;

        /// <summary>
        /// Marker if the user account is still operational.
        /// </summary>
        public bool IsActive { get; internal set; } = false;

        /// <summary>
        /// Marker if the device user has admin permissions on the cloud system.
        /// </summary>
        public bool IsStaff { get; internal set; } = false;

        /// <summary>
        /// Marker if the device user was not yet logged into the system.
        /// </summary>
        public bool IsNewUser { get; internal set; } = false;

        /// <summary>
        /// First name of the device user.
        /// </summary>
        public string FirstName { get; set; } = "";

        /// <summary>
        /// Last name of the device user.
        /// </summary>
        public string LastName { get; set; } = "";

        /// <summary>
        /// Phone number for the registered user.
        /// </summary>
        public string PhoneNumber { get; set; } = "";

        /// <summary>
        /// Marker that the user is subscribed to news.
        /// </summary>
        public bool SubscribedToEmail { get; internal set; } = false;

        /// <summary>
        /// The date when user gave the consent.
        /// </summary>
        public DateTime AcquiredConsent { get; internal set; } = DateTime.Now;

        /// <summary>
        /// Marker if the current device user is the manager of license.
        /// </summary>
        public bool IsManager { get; set; } = false;

        /// <summary>
        /// Only the library can set this; it is taken from the API response.
        /// </summary>
        public string InitialPassword { get; internal set; } = "";

        public bool IsInitialPassword { get; internal set; } = false;
    }
}
