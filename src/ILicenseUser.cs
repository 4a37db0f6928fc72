/*
 * Exposes a license user's account data. Id, timestamps, activity, staff, consent and
 * initial-password markers are read-only here. Email, TrueEmail, names, phone number, the manager
 * flag and Password can also be set through this interface.
 */
using System;

namespace SoldeRo
{
    public interface ILicenseUser
    {
        uint Id { get; }

        DateTime LastLogin { get; }

        string Email { get; set; }

        string TrueEmail { get; set; }

        DateTime CreatedAt { get; }

        DateTime UpdatedAt { get; }

        bool IsActive { get; }

        bool IsStaff { get; }

        bool IsNewUser { get;  }

        string FirstName { get; set; }

        string LastName { get; set; }

        string PhoneNumber { get; set; }

        bool SubscribedToEmail { get; }

        DateTime AcquiredConsent { get; }

        bool IsManager { get; set;  }

        string InitialPassword { get; }

        string Password { get; set; }

        bool IsInitialPassword { get; }
    }
}
