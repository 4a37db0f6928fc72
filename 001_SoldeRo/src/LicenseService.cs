using SoldeRo.Dto;
using SoldeRo.Util;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using User = SoldeRo.Util.User;

namespace SoldeRo
{
    [Serializable]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("131D87BF-B820-4213-8AD4-631FACB51937")]
    public class LicenseService : BaseService, ILicenseService
    {
        #region Methods

        /// <summary>
        /// quantity defaults to 1; the keys come straight from the API.
        /// </summary>
        public string[] GenerateLicenseKey(string productCode, uint quantity = 1)
        {
            return api.GenerateLicenseKey(productCode, quantity);
        }

        public void SaveLicenseByKey(string key, string path)
        {
            api.SaveLicenseByKey(key, path);
        }

        /// <summary>
        /// Copies only the listed paging, search, filter and order fields into the API options.
        /// </summary>
        public License[] ListLicenses(ListLicensesRequestDto dto, out uint Count)
        {
            return api.ListLicenses(new LicenseListOptions()
            {
                Limit = dto.Limit,
                Offset = dto.Offset,
                Search = dto.Search,
                FloatingCheckOutdated = dto.FloatingCheckOutdated,
                Filter = dto.Filter,
                Order = dto.Order
            }, out Count);
            
        }

        public License UpdateLicense(UpdateLicenseRequestDto dto, ulong licenseId)
        {
            return api.UpdateLicense(new SoldeRo.Util.UpdateLicenseRequestDto
            {
                Note = dto.Note,
                FloatingTimeout = dto.FloatingTimeout,
                MaxActivations = dto.MaxActivations,
                TransferCount = dto.TransferCount,
                MaxOverages = dto.MaxOverages,
                MaxConsumption = dto.MaxConsumption, 
                LicenseType = dto.LicenseType.HasValue ?  (SoldeRo.Util.LicenseType?) dto.LicenseType : null
            },licenseId);
        }

        public License UpdateLicenseProductFeatures(AddLicenseProductFeatureDto[] features, ulong licenseId)
        {
            return api.UpdateLicenseProductFeatures(features, licenseId);
        }

        public string DisableLicense(ulong licenseId)
        {
            return api.DisableLicense(licenseId);
        }

        public string EnableLicense(ulong licenseId)
        {
            return api.EnableLicense(licenseId);
        }

        public string ResetLicense(ulong licenseId)
        {
            return api.ResetLicense(licenseId);
        }

        public string DeleteLicense(ulong licenseId)
        {
            return api.DeleteLicense(licenseId);
        }

        public License CheckLicense(License license, string hardwareId)
        {
            return api.CheckLicense(license, hardwareId);
        }

        /// <summary>
        /// Copies the public user into the util user shape; user must not be null.
        /// </summary>
        public string AssignUser(ulong licenseId, LicenseUser user)
        {
            var dto = new SoldeRo.Util.AssignUserDto
            {
                FirstName = user.FirstName,
                LastName = user.LastName,
                IsManager = user.IsManager,
                PhoneNumber = user.PhoneNumber,
                User = new SoldeRo.Util.User
                {
                    Email = user.Email,
                    FirstName = user.FirstName,
                    IsActive = user.IsActive,
                    IsNewUser = user.IsNewUser,
                    IsInitialPassword = user.IsInitialPassword,
                    Id = user.Id,
                    LastLogin = user.LastLogin,
                    AcquiredConsent = user.AcquiredConsent,
                    InitialPassword = user.InitialPassword,
                    IsStaff = user.IsStaff,
                    LastName = user.LastName,
                    Password = user.Password,
                    PhoneNumber = user.PhoneNumber,
                    SubscribedToEmail = user.SubscribedToEmail,
                    UpdatedAt = user.UpdatedAt,
                    CreatedAt = user.CreatedAt
                }
            };
            return api.AssignLicenseUser(licenseId, dto);
        }

        public string UnassignUser(ulong licenseId, ulong userId)
        {
            // The user ID is sent to the API as a decimal string.
            return api.UnassignUser(licenseId, userId.ToString());
        }
        /// <summary>
        /// Builds the same DTO as AssignUser and maps the user the API returns back to the public
        /// type.
        /// </summary>
        public LicenseUser UpdateLicenseUser(LicenseUser user)
        {
            var dto = new SoldeRo.Util.AssignUserDto
            {
                FirstName = user.FirstName,
                LastName = user.LastName,
                IsManager = user.IsManager,
                PhoneNumber = user.PhoneNumber,
                User = new SoldeRo.Util.User
                {
                    Email = user.Email,
                    FirstName = user.FirstName,
                    IsActive = user.IsActive,
                    IsNewUser = user.IsNewUser,
                    IsInitialPassword = user.IsInitialPassword,
                    Id = user.Id,
                    LastLogin = user.LastLogin,
                    AcquiredConsent = user.AcquiredConsent,
                    InitialPassword = user.InitialPassword,
                    IsStaff = user.IsStaff,
                    LastName = user.LastName,
                    Password = user.Password,
                    PhoneNumber = user.PhoneNumber,
                    SubscribedToEmail = user.SubscribedToEmail,
                    UpdatedAt = user.UpdatedAt,
                    CreatedAt = user.CreatedAt
                }
            };
            Util.LicenseUser u = api.UpdateUser(dto);
            return FromApiUser(u);
        }

        public string SetUserPassword(ulong userId, string password)
        {
            return api.SetUserPassword(userId, password);
        }

        public string SetUserPassword(string userEmail, string password)
        {
            return api.SetUserPassword(userEmail, password);
        }

        public License ResetConsumptions(ulong licenseId)
        {
            return api.ResetConsumptions(licenseId);
        }

        private string GetUserEmail(ulong userId)
        {
            return api.GetUser(userId).Email;
        }

        public CustomField[] ListLicenseCustomFields(ListCustomFieldsRequestDto dto, out uint Count)
        {
            return api.ListLicenseCustomFields(dto, out Count);
        }

        /// <summary>
        /// Looks up the email of each listed user with a separate request. The dictionary makes
        /// sure each distinct ID is fetched only once per call.
        /// </summary>
        public LicenseUser[] ListLicenseUsers(ListUsersRequestDto dto, out uint Count)
        {
            var apiUsers = new Dictionary<ulong, string>();
            var users = api.ListLicenseUsers(dto, out Count);
            var arr = new LicenseUser[users.Length];
            for (int i = 0; i < users.Length; i++)
            {
                if (apiUsers.ContainsKey(users[i].Id()))
                {
                    users[i].Email = apiUsers[users[i].Id()];
                } 
                else
                {
                    var email = GetUserEmail(users[i].Id());
                    users[i].Email = email;
                    apiUsers.Add(users[i].Id(), email);
                }
                arr[i] = FromApiUser(users[i]);
            }
            return arr;
        }

        public ActivationHistory[] ListActivationHistories(SoldeRo.Dto.ListActivationHistoriesRequestDto dto, out uint count)
        {

            return api.ListActivationHistories(dto, out count);
        }

        public UsageHistory[] ListUsageHistories(SoldeRo.Dto.ListUsageHistoriesRequestDto dto, out uint count)
        {
            return api.ListUsageHistories(dto, out count);
        }

        /// <summary>
        /// Time stamps arrive as DateTimeOffset; .DateTime drops the offset and keeps the clock
        /// time as given.
        /// </summary>
        private LicenseUser FromApiUser(Util.LicenseUser licenseUser)
        {
            return new LicenseUser()
            {
                Id = licenseUser.Id(),
                Email = licenseUser.Email,
                FirstName = licenseUser.FirstName,
                LastName = licenseUser.LastName,
                IsActive = licenseUser.IsActive,
                PhoneNumber = licenseUser.PhoneNumber,
                SubscribedToEmail = licenseUser.SubscribedToEmail,
                IsManager = licenseUser.IsManager,
                IsStaff = licenseUser.IsStaff,
                InitialPassword = licenseUser.InitialPassword,
                Password = licenseUser.Password,
                AcquiredConsent = licenseUser.AcquiredConsent.DateTime,
                CreatedAt = licenseUser.CreatedAt.DateTime,
                UpdatedAt = licenseUser.UpdatedAt.DateTime,
                IsInitialPassword = licenseUser.IsInitialPassword,
                LastLogin = licenseUser.LastLogin.DateTime,
                IsNewUser = licenseUser.IsNewUser
            };
        }

        public string DeleteLicenseCustomField(uint fieldId) => api.DeleteLicenseCustomField(fieldId);
        public CustomField UpdateLicenseCustomField(ulong id, string value) => api.UpdateCustomField(id, value);

        /// <summary>
        /// Throws on a null dto. The same String_value is copied into both IntValue and
        /// StringValue.
        /// </summary>
        public CustomField CreateLicenseCustomField(CreateCustomFieldDto dto)
        {
            if (dto == null)
            {
                throw new ArgumentNullException("Custom Field cannot be null");
            }

            return api.CreateCustomField(new UtilCustomFieldDto() 
            { 
                Name = dto.Name,
                LicenseId = dto.LicenseId,
                IntValue = dto.String_value,
                StringValue = dto.String_value
            });
        }

        public uint CountLicenseTransfers(CountTransfersRequestDto dto)
        {
            return api.CountLicenseTransfers(dto);
        }

        #endregion Methods
    }
}
