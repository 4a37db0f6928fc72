/*
 * Status queries that LicenseStatus answers by forwarding them to its internal flag set.
 */
namespace SoldeRo
{
    public interface ILicenseStatus
    {
        bool IsActive();

        bool IsEnabled();

        bool IsExpired();

        bool IsDeleted();

        // Internal License Status ok
        bool IsOk();

        string ToString();
    }
}
