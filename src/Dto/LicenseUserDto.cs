/*
 * Copies a license user into a data contract keyed by the wire names, storing timestamps as
 * strings and exposing each as a DateTime through a property that parses on every read. Every
 * member is optional on the wire and skipped when it holds its default, so zero, false and null
 * values are not sent.
 */
using System;
using System.Runtime.Serialization;

namespace SoldeRo.Dto {

    [DataContract]
    internal class LicenseUserDto {
        /// <summary>
        /// Fills the data members from a license user, all but IsAdmin, which stays null; dates are
        /// written in the round-trip "O" format, which DateTime.Parse reads back.
        /// </summary>
        public LicenseUserDto(LicenseUser user) {
            Email = user.Email;
            Id = user.Id;
            LastLoginStr = user.LastLogin.ToString("O");
            TrueEmail = user.TrueEmail;
            CreatedAtStr = user.CreatedAt.ToString("O");
            UpdatedAtStr = user.UpdatedAt.ToString("O");
            FirstName = user.FirstName;
            LastName = user.LastName;
            PhoneNumber = user.PhoneNumber;
            InitialPassword = user.InitialPassword;
            IsActive = user.IsActive;
            IsStaff = user.IsStaff;
            SubscribedToEmail = user.SubscribedToEmail;
            IsManager = user.IsManager;
            IsInitialPassword = user.IsInitialPassword;
            NewUser = user.IsNewUser;
            AcquiredConsentStr = user.AcquiredConsent.ToString("O");
        }

        [DataMember(Name = "email", IsRequired = false, EmitDefaultValue = false)]
        public string Email { get; set; }

        /// <summary>
        /// An Id of 0 is omitted on write and stays 0 when the key is missing on read.
        /// </summary>
        [DataMember(Name = "id", IsRequired = false, EmitDefaultValue = false)]
        public uint Id { get; set; }

        [DataMember(Name = "last_login", IsRequired = false, EmitDefaultValue = false)]
        public string LastLoginStr { get; set; }

        /// <summary>
        /// Each read parses again; a null string throws, and a string carrying Z or an offset comes
        /// back converted to local time.
        /// </summary>
        public DateTime LastLogin => DateTime.Parse(LastLoginStr);

        [DataMember(Name = "true_email", IsRequired = false, EmitDefaultValue = false)]
        public string TrueEmail { get; set; }

        [DataMember(Name = "created_at", IsRequired = false, EmitDefaultValue = false)]
        public string CreatedAtStr { get; set; }

        public DateTime CreatedAt => DateTime.Parse(CreatedAtStr);

        [DataMember(Name = "updated_at", IsRequired = false, EmitDefaultValue = false)]
        public string UpdatedAtStr { get; set; }

        public DateTime UpdatedAt => DateTime.Parse(UpdatedAtStr);

        [DataMember(Name = "first_name", IsRequired = false, EmitDefaultValue = false)]
        public string FirstName { get; set; }

        [DataMember(Name = "last_name", IsRequired = false, EmitDefaultValue = false)]
        public string LastName { get; set; }

        [DataMember(Name = "phone_number", IsRequired = false, EmitDefaultValue = false)]
        public string PhoneNumber { get; set; }

        [DataMember(Name = "initial_password", IsRequired = false, EmitDefaultValue = false)]
        public string InitialPassword { get; set; }

        /// <summary>
        /// Typed as a string rather than a bool; the constructor leaves it null, so it is omitted
        /// on write unless set elsewhere.
        /// </summary>
        [DataMember(Name = "is_admin", IsRequired = false, EmitDefaultValue = false)]
        public string IsAdmin { get; set; }

        /// <summary>
        /// For this and the other plain bool members, false is the default and is not written; on
        /// read a missing key leaves false.
        /// </summary>
        [DataMember(Name = "is_active", IsRequired = false, EmitDefaultValue = false)]
        public bool IsActive { get; set; }

        [DataMember(Name = "is_staff", IsRequired = false, EmitDefaultValue = false)]
        public bool IsStaff { get; set; }

        [DataMember(Name = "subscribed_to_email", IsRequired = false, EmitDefaultValue = false)]
        public bool SubscribedToEmail { get; set; }

        /// <summary>
        /// Nullable, so unlike the plain bools an explicit false is written and only null is
        /// omitted.
        /// </summary>
        [DataMember(Name = "is_manager", IsRequired = false, EmitDefaultValue = false)]
        public bool? IsManager { get; set; }

        [DataMember(Name = "is_initial_password", IsRequired = false, EmitDefaultValue = false)]
        public bool IsInitialPassword { get; set; }

        /// <summary>
        /// Fed from the user's IsNewUser, so the wire key, this property and the source member all
        /// differ in name.
        /// </summary>
        [DataMember(Name = "new_user", IsRequired = false, EmitDefaultValue = false)]
        public bool NewUser { get; set; }

        [DataMember(Name = "acquired_consent", IsRequired = false, EmitDefaultValue = false)]
        public string AcquiredConsentStr { get; set; }

        public DateTime AcquiredConsent => DateTime.Parse(AcquiredConsentStr);
    }
}
