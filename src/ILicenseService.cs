/*
 * Declares the license management operations a service offers on top of the IService setup
 * members. These cover generating and saving keys, and listing, updating, enabling, disabling,
 * resetting and deleting licenses. They also cover checking a license against a hardware id,
 * managing license users and their passwords, editing custom fields, and listing histories and
 * transfer counts.
 */
using SoldeRo.Dto;

namespace SoldeRo
{
    public interface ILicenseService: IService
    {
        string[] GenerateLicenseKey(string productCode, uint quantity = 1);

        void SaveLicenseByKey(string key, string path);

        /// <summary>
        /// Returns one array of licenses and passes a count back through the out parameter; the
        /// other List methods here follow the same shape.
        /// </summary>
        License[] ListLicenses(ListLicensesRequestDto dto, out uint Count);

        License UpdateLicense(UpdateLicenseRequestDto dto, ulong licenseId);

        License UpdateLicenseProductFeatures(AddLicenseProductFeatureDto[] features, ulong licenseId);

        string DisableLicense(ulong licenseId);

        string EnableLicense(ulong licenseId);

        string ResetLicense(ulong licenseId);

        string DeleteLicense(ulong licenseId);

        License CheckLicense(License license, string hardwareId);

        string AssignUser(ulong licenseId, LicenseUser user);

        string UnassignUser(ulong licenseId, ulong userId);

        LicenseUser UpdateLicenseUser(LicenseUser user);

        /// <summary>
        /// The two overloads both set a password, one finding the user by numeric id and the other
        /// by email.
        /// </summary>
        string SetUserPassword(ulong userId, string password);

        string SetUserPassword(string userEmail, string password);

        License ResetConsumptions(ulong licenseId);
        
        CustomField[] ListLicenseCustomFields(ListCustomFieldsRequestDto dto, out uint Count);

        LicenseUser[] ListLicenseUsers(ListUsersRequestDto dto, out uint Count);

        ActivationHistory[] ListActivationHistories(SoldeRo.Dto.ListActivationHistoriesRequestDto dto, out uint count);

        UsageHistory[] ListUsageHistories(SoldeRo.Dto.ListUsageHistoriesRequestDto dto, out uint count);

        string DeleteLicenseCustomField(uint fieldId);

        CustomField CreateLicenseCustomField(CreateCustomFieldDto dto);
        uint CountLicenseTransfers(CountTransfersRequestDto dto);
        CustomField UpdateLicenseCustomField(ulong id, string value);
    }
}
