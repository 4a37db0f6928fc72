/*
 * Wraps the management API client inherited from BaseService: most methods call
 * CheckInitialization, forward their request DTO to _managementService and map the returned DTOs
 * into public types. Every returned License goes through updateCustomFields, which pages through
 * that license's custom fields with further API calls and attaches them, so any license result
 * costs at least two requests. List methods return null rather than an empty array when nothing
 * comes back. The custom-field, user-list, history and transfer methods call the API without the
 * initialization check.
 */
using SoldeRo.Dto;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace SoldeRo
{
    [Guid("180E5289-E9E5-4EAB-9E9E-174A574073A9")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Serializable]
    public class LicenseService : BaseService, ILicenseService
    {
        /// <summary>
        /// Only code in this assembly can construct it; ManagementService creates one and then
        /// calls Initialize with its configuration.
        /// </summary>
        internal LicenseService()
        {
        }

        #region Methods

        // licenses
        /// <summary>
        /// quantity defaults to 1; the keys come straight from the API.
        /// </summary>
        public string[] GenerateLicenseKey(string productCode, uint quantity = 1)
        {
            // Quantity is passed through unchanged, and the returned keys are the API's array as
            // is.
            CheckInitialization();
            return _managementService.CreateLicense(productCode, quantity);
        }

        public void SaveLicenseByKey(string key, string path)
        {
            // Input is validated before the initialization check, so empty arguments throw
            // LicenseNotFoundException even on an uninitialized service.
            if (string.IsNullOrEmpty(key) || string.IsNullOrEmpty(path))
            {
                throw new LicenseNotFoundException("SaveLicenseByKey: Empty license key or file name.");
            }

            CheckInitialization();
            // Only the first page of up to 20 matches is requested, the total count is discarded,
            // and only the first returned license is saved.
            var limit = 20;
            var offset = 0;
            var dto = new ListLicensesRequestDto { LicenseKey = key, Limit = limit, Offset = offset };
            var licenses = _managementService.ListLicenses(dto, out _);
            // A null result from the API writes no file and raises no error.
            if (licenses == null)
            {
                return;
            }

            // The saved license carries its custom fields, and ".lic" is appended to the given
            // path, so "C:\out\key1" is written as "C:\out\key1.lic".
            _logRepository.SaveOfflineLicense(updateCustomFields(licenses[0]), path + ".lic");
        }

        public License[] ListLicenses(ListLicensesRequestDto dto, out uint Count)
        {
            CheckInitialization();
            // Count is whatever the API call reports and reaches the caller unchanged, even when
            // the returned array is null.
            var licenses = _managementService.ListLicenses(dto, out Count);
            if (licenses != null)
            {
                var list = new List<License>();
                // Each license triggers its own custom-field lookup, so a page of 20 licenses
                // costs at least 21 API calls.
                foreach (var value in licenses)
                {
                    list.Add(updateCustomFields(value));
                }

                return list.ToArray();
            }

            return null;
        }

        public License UpdateLicense(UpdateLicenseRequestDto dto, ulong licenseId)
        {
            CheckInitialization();
            var license = _managementService.UpdateLicense(dto, licenseId);
            return updateCustomFields(license);
        }

        public License UpdateLicenseProductFeatures(AddLicenseProductFeatureDto[] features, ulong licenseId)
        {
            CheckInitialization();
            var license = _managementService.UpdateLicenseProductFeatures(features, licenseId);
            return updateCustomFields(license);
        }

        public string DisableLicense(ulong licenseId)
        {
            CheckInitialization();
            return _managementService.DisableLicense(licenseId);
        }

        public string EnableLicense(ulong licenseId)
        {
            CheckInitialization();
            return _managementService.EnableLicense(licenseId);
        }

        public string ResetLicense(ulong licenseId)
        {
            CheckInitialization();
            return _managementService.ResetLicense(licenseId);
        }

        public string DeleteLicense(ulong licenseId)
        {
            CheckInitialization();
            return _managementService.DeleteLicense(licenseId);
        }


        public License CheckLicense(License license, string hardwareId)
        {
            CheckInitialization();
            // The hardware ID is sent with the license, and the license the API returns, not the
            // one passed in, is decorated and returned.
            var res_license = _managementService.CheckLicense(license, hardwareId);
            return updateCustomFields(res_license);
        }

        /// <summary>
        /// Copies the user into an AssignUserDto; user must not be null.
        /// </summary>
        public string AssignUser(ulong licenseId, LicenseUser user)
        {
            CheckInitialization();
            return _managementService.AssignUser(licenseId, new AssignUserDto(user));
        }

        public string UnassignUser(ulong licenseId, ulong userId)
        {
            CheckInitialization();
            // The user ID is sent in the request body as license_user_id.
            return _managementService.UnassignUser(licenseId, new UnassignUserDto(userId));
        }

        /// <summary>
        /// Builds a LicenseUserDto from the user and maps the user the API returns back to the
        /// public type.
        /// No initialization check is done here, unlike the other user operations.
        /// </summary>
        public LicenseUser UpdateLicenseUser(LicenseUser user)
        {
            var userDto = new LicenseUserDto(user);
            // The API's reply, not the passed user, is returned, so fields such as UpdatedAt
            // reflect the server's copy.
            return new LicenseUser(_managementService.UpdateLicenseUser(userDto));
        }

        public string SetUserPassword(ulong userId, string password)
        {
            CheckInitialization();
            return _managementService.SetUserPassword(userId, new SetUserPasswordDto(password));
        }

        /// <summary>
        /// Same request as the ID overload, but the user is addressed by email; both wrap the
        /// password in SetUserPasswordDto.
        /// </summary>
        public string SetUserPassword(string userEmail, string password)
        {
            CheckInitialization();
            return _managementService.SetUserPassword(userEmail, new SetUserPasswordDto(password));
        }

        public License ResetConsumptions(ulong licenseId)
        {
            CheckInitialization();
            // The license the API returns after the reset comes back with its custom fields
            // attached.
            var license = _managementService.ResetConsumptions(licenseId);
            return updateCustomFields(license);
        }

        public CustomField[] ListLicenseCustomFields(ListCustomFieldsRequestDto dto, out uint Count)
        {
            // Unlike ListLicenses, emptiness is judged by Count rather than by the array: a count
            // of 0 returns null without touching fields.
            var fields = _managementService.ListLicenseCustomFields(dto, out Count);
            if (Count > 0)
            {
                var list = new List<CustomField>();
                foreach (var value in fields)
                {
                    list.Add(new CustomField(value));
                }

                return list.ToArray();
            }

            return null;
        }

        public LicenseUser[] ListLicenseUsers(ListUsersRequestDto dto, out uint Count)
        {
            // Same rule as ListLicenseCustomFields: the count, not the array, decides between null
            // and a mapped array.
            var fields = _managementService.ListLicenseUsers(dto, out Count);
            if (Count > 0)
            {
                var list = new List<LicenseUser>();
                foreach (var value in fields)
                {
                    list.Add(new LicenseUser(value));
                }

                return list.ToArray();
            }

            return null;
        }

        public ActivationHistory[] ListActivationHistories(ListActivationHistoriesRequestDto dto, out uint count)
        {
            // A count of 0 returns null; otherwise each history entry is mapped to the public
            // ActivationHistory type.
            var activationHistories = _managementService.ListActivationHistories(dto, out count);
            if (count > 0)
            {
                var list = new List<ActivationHistory>();
                foreach (var value in activationHistories)
                {
                    list.Add(new ActivationHistory(value));
                }

                return list.ToArray();
            }

            return null;
        }

        public UsageHistory[] ListUsageHistories(ListUsageHistoriesRequestDto dto, out uint count)
        {
            // A count of 0 returns null; otherwise each entry is mapped to the public UsageHistory
            // type.
            var usageHistories = _managementService.ListUsageHistories(dto, out count);
            if (count > 0)
            {
                var list = new List<UsageHistory>();
                foreach (var value in usageHistories)
                {
                    list.Add(new UsageHistory(value));
                }

                return list.ToArray();
            }

            return null;
        }

        public string DeleteLicenseCustomField(uint fieldId)
        {
            return _managementService.DeleteLicenseCustomField(fieldId);
        }

        /// <summary>
        /// Throws on a null dto.
        /// </summary>
        public CustomField CreateLicenseCustomField(CreateCustomFieldDto dto)
        {
            if (dto == null)
            {
                throw new ArgumentNullException("Custom Field cannot be null");
            }

            return new CustomField(_managementService.CreateLicenseCustomField(dto));
        }

        public uint CountLicenseTransfers(CountTransfersRequestDto dto)
        {
            return _managementService.CountLicenseTransfers(dto);
        }

        public CustomField UpdateLicenseCustomField(ulong id, string value)
        {
            return new CustomField(_managementService.UpdateLicenseCustomField(id, value));
        }

        /// <summary>
        /// Pages through the license's custom fields 20 at a time: the first call reports the total
        /// in count, then further calls at offsets 20, 40 and so on run while the offset is below
        /// count, which each call refreshes. Example: with 45 fields, calls at offsets 0, 20 and 40
        /// return 20, 20 and 5, and the loop stops at offset 60. The license must not be null,
        /// since its Id is read first.
        /// </summary>
        private License updateCustomFields(LicenseDto license)
        {
            var limit = 20;
            var offset = 0;
            var dto = new ListCustomFieldsRequestDto { License = license.Id, Limit = limit, Offset = offset };
            var licenseFieldsDto = _managementService.ListLicenseCustomFields(dto, out var count);
            offset = limit;
            while (offset < count)
            {
                dto.Limit = limit;
                dto.Offset = offset;
                var licenseCustomFieldsDto = _managementService.ListLicenseCustomFields(dto, out count);
                // A null page is skipped rather than ending the loop; the offset still advances by
                // 20.
                if (licenseCustomFieldsDto != null)
                {
                    licenseFieldsDto.AddRange(licenseCustomFieldsDto);
                }

                offset += limit;
            }

            var ret_license = new License(license);
            // CustomFields is always a fresh list, left empty when no fields came back, so callers
            // get an empty list rather than null.
            ret_license.CustomFields = new List<CustomField>();
            if (licenseFieldsDto != null)
            {
                foreach (var licenseCustomFieldDto in licenseFieldsDto)
                {
                    ret_license.CustomFields.Add(new CustomField(licenseCustomFieldDto));
                }
            }

            return ret_license;
        }

        #endregion Methods
    }
}
