/*
 * Exercises the license-user, license custom field and history calls of the license service
 * against the shared stub fixture, checking each change through a later list call. Tests that
 * create users give each one a fresh random email and read it back through an exact-email filter,
 * so tests sharing one stub never match each other's users. License 2 is the one users are
 * assigned to, and its user list is read back through a key-filtered license listing. The history
 * and transfer tests only read the stub's shipped records, so their expected ids and counts depend
 * on that data staying as it is.
 */
using System;
using System.Linq;
using SoldeRo;
using SoldeRo.Dto;
using Xunit;

namespace SoldeRo.Tests
{
    /// <summary>
    /// License users, license custom fields and the histories, through LicenseService
    /// against the stub (its shipped data: license 2 "VC01-DDDD-EEEE-FFFF" of product 2, whose
    /// custom field 202 is "seats"; license 1 has activations on devices 2 then 1).
    /// </summary>
    public class LicenseUserTests : IClassFixture<StubServer>
    {
        /// <summary>
        /// Key of license 2 in the shipped data; UsersOfVc finds the license by this key, so it
        /// must name the same license the tests pass as id 2.
        /// </summary>
        private const string VcKey = "VC01-DDDD-EEEE-FFFF";
        /// <summary>
        /// Comes from a connection to the class fixture, so every test in the class talks to one
        /// stub, and users created by one test stay there for the others.
        /// </summary>
        private readonly ILicenseService _licenses;

        public LicenseUserTests(StubServer stub)
        {
            _licenses = stub.Connect().LicenseService;
        }

        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens, so each address is unique on the
        /// shared stub; the exact and substring filters below rely on that.
        /// </summary>
        private static string NewEmail() => Guid.NewGuid().ToString("N") + "@example.com";

        /// <summary>
        /// Single throws if more than one user matches; a null listing makes the null-conditional
        /// return null, so a missing user shows up at the caller's first member access.
        /// </summary>
        private LicenseUser FindUser(string email) =>
            _licenses.ListLicenseUsers(new ListUsersRequestDto { EmailExact = email }, out _)?.Single();

        /// <summary>
        /// Reads the users from the license record rather than from the user listing, so assignment
        /// is checked from the license side; [0] assumes the key filter returns that one license.
        /// </summary>
        private System.Collections.Generic.List<LicenseUser> UsersOfVc() =>
            _licenses.ListLicenses(new ListLicensesRequestDto { LicenseKey = VcKey }, out _)[0].LicenseUsers;

        [Fact]
        public void AssignUser_AddsTheUserToTheLicense_AndUnassignUserTakesItOff()
        {
            string email = NewEmail();

            // The local object has no id; the server's id is only known after FindUser reads the
            // user back.
            _licenses.AssignUser(2, new LicenseUser { Email = email, FirstName = "Eva", PhoneNumber = "+386 40 1", IsManager = true });
            var user = FindUser(email);

            Assert.Equal(("Eva", "+386 40 1", true), (user.FirstName, user.PhoneNumber, user.IsManager));
            // The match is by the id read back, not by email, so it proves this exact stored user
            // is on license 2.
            Assert.Contains(UsersOfVc(), u => u.Id == user.Id);

            // Unassigning takes the license id and the user id; the second listing must no longer
            // contain that user.
            _licenses.UnassignUser(2, user.Id);
            Assert.DoesNotContain(UsersOfVc(), u => u.Id == user.Id);
        }

        [Fact]
        public void UpdateLicenseUser_ChangesTheStoredUser()
        {
            string email = NewEmail();
            _licenses.AssignUser(2, new LicenseUser { Email = email, FirstName = "Old" });
            var user = FindUser(email);

            // The changes go on the object read from the server, so the update carries the stored
            // user's id.
            user.FirstName = "New";
            user.LastName = "Name";
            var updated = _licenses.UpdateLicenseUser(user);

            // The returned user must keep its id and carry both new names; the next line re-reads
            // through FindUser to show the server stored them and did not only echo them.
            Assert.Equal((user.Id, "New", "Name"), (updated.Id, updated.FirstName, updated.LastName));
            Assert.Equal(("New", "Name"), (FindUser(email).FirstName, FindUser(email).LastName));
        }

        [Fact]
        public void SetUserPassword_ByIdAndByEmail_ReplacesTheInitialPassword()
        {
            // The second address has a plus-tagged local part, so setting a password by email is
            // tried on an address containing '+'.
            string byId = NewEmail(), byEmail = "luka+" + NewEmail();
            _licenses.AssignUser(2, new LicenseUser { Email = byId });
            _licenses.AssignUser(2, new LicenseUser { Email = byEmail });
            // A newly assigned user starts with IsInitialPassword set, which the two calls below
            // must clear.
            Assert.True(FindUser(byId).IsInitialPassword);

            // One overload takes the user id and the other the email; each returned string must
            // contain the user's address.
            Assert.Contains(byId, _licenses.SetUserPassword(FindUser(byId).Id, "first-secret"));
            Assert.Contains(byEmail, _licenses.SetUserPassword(byEmail, "second-secret"));

            Assert.False(FindUser(byId).IsInitialPassword);
            Assert.False(FindUser(byEmail).IsInitialPassword);
        }

        [Fact]
        public void ListLicenseUsers_FiltersByNamePhoneAndManagedOrders()
        {
            string email = NewEmail();
            _licenses.AssignUser(2, new LicenseUser { Email = email, FirstName = "Filterina", LastName = "Phonesky", PhoneNumber = "+386 70 4242" });
            // True only when the filtered listing holds exactly this user; a null listing makes
            // the comparison false, and more than one match makes Single throw.
            bool Only(ListUsersRequestDto dto) => _licenses.ListLicenseUsers(dto, out _)?.Single().TrueEmail == email;

            // The first 12 characters are hex digits from the Guid, upper-cased here (e.g.
            // "3f2a..." becomes "3F2A..."), so the email filter must match regardless of case.
            Assert.True(Only(new ListUsersRequestDto { EmailContains = email.Substring(0, 12).ToUpperInvariant() }));
            // Lower-case fragments from inside the names, so the name filters must also ignore
            // case and match mid-string.
            Assert.True(Only(new ListUsersRequestDto { FirstNameContains = "filterin" }));
            Assert.True(Only(new ListUsersRequestDto { LastNameContains = "honesk" }));
            Assert.True(Only(new ListUsersRequestDto { PhoneContains = "70 4242" }));
            // No user of the shipped data manages an order, so "managing_orders is null" holds for all.
            _licenses.ListLicenseUsers(new ListUsersRequestDto(), out uint all);
            // This filter value must match no user: the list comes back null and the count 0.
            Assert.Null(_licenses.ListLicenseUsers(new ListUsersRequestDto { ManagingOrders = false }, out uint managers));
            Assert.Equal(0u, managers);
            // This filter value must return as many users as the unfiltered call.
            _licenses.ListLicenseUsers(new ListUsersRequestDto { ManagingOrders = true }, out uint notManagers);
            Assert.Equal(all, notManagers);
        }

        [Fact]
        public void LicenseCustomFields_CreateListUpdateDelete_EachWithItsProductField()
        {
            // The value is sent as a string; the created field takes its name, data type and
            // description from product custom field 202.
            var created = _licenses.CreateLicenseCustomField(new CreateCustomFieldDto { LicenseId = 2, ProductCustomFieldId = 202, Value = "5" });
            Assert.Equal(("seats", "5", "number", "Seats bought"), (created.Name, created.Value, created.DataType, created.Description));

            // Updating by field id keeps the id and name and changes only the value.
            var updated = _licenses.UpdateLicenseCustomField(created.Id, "7");
            Assert.Equal((created.Id, "seats", "7"), (updated.Id, updated.Name, updated.Value));

            var listed = _licenses.ListLicenseCustomFields(new ListCustomFieldsRequestDto { License = 2 }, out uint count);
            // Exactly one field on license 2 requires no other test to leave one there; the delete
            // at the end keeps that true for later tests.
            Assert.Equal(1u, count);
            Assert.Equal((created.Id, "seats", "7", "Seats bought"), (listed[0].Id, listed[0].Name, listed[0].Value, listed[0].Description));
            // A request with no license filter must include the new field too.
            Assert.Contains(_licenses.ListLicenseCustomFields(new ListCustomFieldsRequestDto(), out _), f => f.Id == created.Id);

            _licenses.DeleteLicenseCustomField(created.Id);
            // Once the only field is gone, the listing returns null rather than an empty array,
            // and count is reset to 0 through the same variable.
            Assert.Null(_licenses.ListLicenseCustomFields(new ListCustomFieldsRequestDto { License = 2 }, out count));
            Assert.Equal(0u, count);
        }

        [Fact]
        public void CreateLicenseCustomField_Null_ThrowsBeforeAnyRequest()
        {
            Assert.Throws<ArgumentNullException>(() => _licenses.CreateLicenseCustomField(null));
        }

        [Fact]
        public void ListActivationHistories_FiltersByLicenseActionAndTime()
        {
            var all = _licenses.ListActivationHistories(new ListActivationHistoriesRequestDto { License = 1 }, out uint count);
            // Three history records exist for license 1, on devices 2, 2 and 1 in that order.
            Assert.Equal(3u, count);
            Assert.Equal(new ulong[] { 2, 2, 1 }, all.Select(h => h.Device.Id));
            Assert.All(all, h => Assert.Equal(1ul, h.License));
            // DateTime equality ignores Kind, so the expected value is compared against the UTC
            // form of the record's time.
            Assert.Equal(new DateTime(2025, 2, 11, 8, 0, 0), all[0].Time.ToUniversalTime());

            // The action filter alone, with no license, selects records 1, 3 and 4.
            var activations = _licenses.ListActivationHistories(new ListActivationHistoriesRequestDto { Action = "activate" }, out count);
            Assert.Equal(3u, count);
            Assert.Equal(new ulong[] { 1, 3, 4 }, activations.Select(h => h.Id));

            // Date bounds are passed as strings with no license filter; records 2 and 3 fall
            // inside them.
            var march = _licenses.ListActivationHistories(new ListActivationHistoriesRequestDto { TsDateGteStr = "2025-03-01", TsDateLteStr = "2025-03-31" }, out count);
            Assert.Equal(new ulong[] { 2, 3 }, march.Select(h => h.Id));
        }

        [Fact]
        public void ListUsageHistories_PagesAndCarriesTheUserDeviceAndFeature()
        {
            // With Limit 1 the page holds one record, but count is the unpaged total of 2.
            var page = _licenses.ListUsageHistories(new ListUsageHistoriesRequestDto { License = 1, Limit = 1 }, out uint count);

            Assert.Equal(2u, count);
            var usage = page.Single();
            // The record carries the nested user and device objects as well as feature id 1.
            Assert.Equal(("ana.novak@example.com", "HW-ALPHA-01", 1ul), (usage.LicenseUser.Email, usage.Device.HardwareId, usage.LicenseProductFeature));
            Assert.Equal(("feature consumed", "sdk", "2.4.0"), (usage.Text, usage.Source, usage.SdkVersion));

            // Offset 1 moves to the second record, which has no user and a feature value of 0.
            var second = _licenses.ListUsageHistories(new ListUsageHistoriesRequestDto { License = 1, Limit = 1, Offset = 1 }, out _).Single();
            Assert.Equal((2ul, 0ul), (second.Id, second.LicenseProductFeature));
            Assert.Null(second.LicenseUser);
        }

        [Fact]
        public void CountLicenseTransfers_CountsActivationsMovingToAnotherDevice()
        {
            // License 1's activations moved from device 2 to device 1, which counts as one
            // transfer.
            Assert.Equal(1u, _licenses.CountLicenseTransfers(new CountTransfersRequestDto { license = 1 }));
            // With the lower date bound the count drops to 0, so that transfer lies before it.
            Assert.Equal(0u, _licenses.CountLicenseTransfers(new CountTransfersRequestDto { license = 1, TsDateGteStr = "2025-03-01" }));
            Assert.Equal(0u, _licenses.CountLicenseTransfers(new CountTransfersRequestDto { license = 2 }));
        }

        [Fact]
        public void UserCalls_OnWhatTheServerDoesNotHold_Throw()
        {
            // A user id not on the license gives MissingParametersException, while an unknown
            // email or license id gives APINotFoundException.
            Assert.Throws<MissingParametersException>(() => _licenses.UnassignUser(2, 999));
            Assert.Throws<APINotFoundException>(() => _licenses.SetUserPassword(NewEmail(), "secret"));
            Assert.Throws<APINotFoundException>(() => _licenses.AssignUser(999, new LicenseUser { Email = NewEmail() }));
        }
    }
}
