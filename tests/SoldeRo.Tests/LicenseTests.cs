/*
 * Exercises ILicenseService against a StubServer: generating keys, listing with filters, ordering
 * and paging, updating fields and product features, resetting consumptions, changing license
 * state, checking, and saving a license file. Every test in the class shares one stub. Licenses
 * that a test changes are therefore made with NewLicense, which orders one license under a unique
 * key and reads it back. Client-side types are covered as well: LicenseIDFactory, the status
 * flags, and the string mappings of LicenseType and ConsumptionPeriod.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using SoldeRo;
using Xunit;

namespace SoldeRo.Tests
{
    /// <summary>
    /// Licenses through ManagementService.LicenseService against the stub. Tests that
    /// change a license make their own through OrderService.CreateOrder; the seed licenses of order
    /// ORD-1001 are only read, except license 2, which only the state test resets.
    /// </summary>
    public class LicenseTests : IClassFixture<StubServer>
    {
        private readonly ManagementService _service;
        private readonly ILicenseService _licenses;

        public LicenseTests(StubServer stub)
        {
            _service = stub.Connect();
            _licenses = _service.LicenseService;
        }

        /// <summary>
        /// Single throws on more than one match, and a null list, which is the no-match case,
        /// becomes null.
        /// </summary>
        private License Find(string key) =>
            _licenses.ListLicenses(new ListLicensesRequestDto { LicenseKey = key }, out _)?.Single();

        private License NewLicense(LicenseDetails details)
        {
            // The store order ID comes from the key, so "L1-STATE-0001" gives
            // "ORDER-L1-STATE-0001". Each test's order therefore gets its own ID as well.
            _service.OrderService.CreateOrder(new[] { details }, "PE", new Order("ORDER-" + details.LicenseKey));
            return Find(details.LicenseKey);
        }

        [Fact]
        public void GenerateLicenseKeyReturnsFreshKeys()
        {
            string[] keys = _licenses.GenerateLicenseKey("PE", 3);

            // Three distinct keys must come back when three are asked for. None of them may
            // contain square brackets, double quotes, commas or whitespace.
            Assert.Equal(3, keys.Distinct().Count());
            Assert.All(keys, k => Assert.Matches("^[^\\[\\]\",\\s]+$", k));
            // Generating a key does not create a license with it, and without a count only one key
            // is generated.
            Assert.Null(Find(keys[0]));
            Assert.Single(_licenses.GenerateLicenseKey("VC"));
        }

        [Fact]
        public void ListLicensesFiltersOrdersPagesAndAddsCustomFields()
        {
            // OrderCustomerAccountCode matches two seed licenses, and Id.Descending lists license
            // 2 before license 1.
            var all = _licenses.ListLicenses(new ListLicensesRequestDto { OrderCustomerAccountCode = "ACME", Order = OrderLicensesBy.Id.Descending }, out uint count);
            Assert.Equal(2u, count);
            Assert.Equal(new ulong[] { 2, 1 }, all.Select(l => l.Id));
            // A license without custom fields has an empty array, not null.
            Assert.Empty(all[0].CustomFields);
            var field = all[1].CustomFields.Single();
            Assert.Equal(("tier", "pro"), (field.Name, field.Value));

            // Ordered by key, offset 1 with limit 1 returns the second of the order's two
            // licenses, while count still gives both.
            var page = _licenses.ListLicenses(new ListLicensesRequestDto { OrderStoreId = "ORD-1001", Order = OrderLicensesBy.LicenseKey, Limit = 1, Offset = 1 }, out count);
            Assert.Equal(2u, count);
            Assert.Equal("VC01-DDDD-EEEE-FFFF", page.Single().LicenseKey);

            // Both filters apply together, and the email match ignores case.
            var byUser = _licenses.ListLicenses(new ListLicensesRequestDto { LicenseUserEmailContains = "ANA.NOVAK", LicenseKeyStartsWith = "PE01" }, out count);
            Assert.Equal((1u, 1ul), (count, byUser.Single().Id));
            // Enabled = false is sent as a filter, and no license of the order is disabled, so the
            // result is null with count zero.
            Assert.Null(_licenses.ListLicenses(new ListLicensesRequestDto { OrderStoreId = "ORD-1001", Enabled = false }, out count));
            Assert.Equal(0u, count);
        }

        [Fact]
        public void UpdateLicenseChangesTheServerRecord()
        {
            var license = NewLicense(new LicenseDetails { LicenseKey = "L1-UPDATE-0001" });

            var updated = _licenses.UpdateLicense(new UpdateLicenseRequestDto
            {
                MaxActivations = 4, AllowOverages = true, MaxOverages = 3, ConsumptionPeriod = "weekly", Metadata = "{\"seat\":7}",
            }, license.Id);

            var read = Find("L1-UPDATE-0001");
            foreach (var l in new[] { updated, read })
            {
                Assert.Equal((4u, true, 3L), (l.MaxActivations, l.AllowOverages, l.MaxOverages));
                // The string "weekly" sent in the request reads back as ConsumptionPeriod.Weekly.
                Assert.Equal(ConsumptionPeriod.Weekly, l.ConsumptionPeriod);
                Assert.Equal("{\"seat\":7}", l.Metadata);
            }
        }

        [Fact]
        public void UpdateLicenseProductFeaturesSetsTheFeatureLimits()
        {
            var license = NewLicense(new LicenseDetails
            {
                LicenseKey = "L1-FEATURE-0001", ProductFeatures = new[] { new ProductFeature("ai-credits") { MaxConsumption = 10 } },
            });

            // ai-credits is raised from the MaxConsumption of 10 it was ordered with to 50, with 5
            // consumptions recorded. export-pdf is added without limits.
            var updated = _licenses.UpdateLicenseProductFeatures(new[]
            {
                new AddLicenseProductFeatureDto { ProductFeature = "ai-credits", MaxConsumption = 50, TotalConsumptions = 5 },
                new AddLicenseProductFeatureDto { ProductFeature = "export-pdf" },
            }, license.Id);

            foreach (var l in new[] { updated, Find("L1-FEATURE-0001") })
            {
                var credits = l.GetFeature("ai-credits");
                Assert.Equal((50L, 5L), (credits.MaxConsumption, credits.TotalConsumption));
                // A feature given without consumption values reads back as an Activation feature.
                Assert.Equal(LicenseFeature.Type.Activation, l.GetFeature("export-pdf").FeatureType);
            }
        }

        [Fact]
        public void ResetConsumptionsZeroesTheTotal()
        {
            var license = Find("PE02-GGGG-HHHH-JJJJ");
            // The seed license starts with 40 consumptions out of a maximum of 100.
            Assert.Equal(40, license.TotalConsumptions);

            Assert.Equal(0, _licenses.ResetConsumptions(license.Id).TotalConsumptions);
            var read = Find("PE02-GGGG-HHHH-JJJJ");
            // Only the total is zeroed; the maximum stays at 100.
            Assert.Equal((0L, 100L), (read.TotalConsumptions, read.MaxConsumptions));
        }

        [Fact]
        public void DisableEnableResetAndDeleteChangeTheLicenseState()
        {
            var license = NewLicense(new LicenseDetails { LicenseKey = "L1-STATE-0001" });

            // Disable, enable and reset return messages containing the matching word, not the
            // license.
            Assert.Contains("disabled", _licenses.DisableLicense(license.Id));
            var disabled = Find("L1-STATE-0001");
            Assert.False(disabled.IsEnabled);
            Assert.Equal("Disabled", disabled.Status.ToString());
            Assert.Contains("enabled", _licenses.EnableLicense(license.Id));
            Assert.True(Find("L1-STATE-0001").IsEnabled);

            Assert.True(Find("VC01-DDDD-EEEE-FFFF").IsActive);
            // Resetting license 2 clears its activation, leaving it inactive with TimesActivated
            // 0.
            Assert.Contains("reset", _licenses.ResetLicense(2));
            var reset = Find("VC01-DDDD-EEEE-FFFF");
            Assert.Equal((false, 0u), (reset.IsActive, reset.TimesActivated));

            _licenses.DeleteLicense(license.Id);
            Assert.Null(Find("L1-STATE-0001"));
        }

        [Fact]
        public void CheckLicenseByKeyOrByTheFirstUsersEmail()
        {
            var license = Find("PE01-AAAA-BBBB-CCCC");

            // Checking by key with a new hardware ID returns the license with its custom field.
            var byKey = _licenses.CheckLicense(license, "HW-CHECK-1");
            Assert.Equal((1ul, "tier"), (byKey.Id, byKey.CustomFields.Single().Name));

            // With the key cleared, the check goes by the first license user's email, and the full
            // license comes back with its key.
            license.LicenseKey = null;
            var byUser = _licenses.CheckLicense(license, "HW-CHECK-1");
            Assert.Equal("PE01-AAAA-BBBB-CCCC", byUser.LicenseKey);
            // LastCheck is converted to UTC before comparing. The window runs from five minutes
            // before now to one minute after.
            Assert.InRange(byUser.LastCheck.ToUniversalTime(), DateTime.UtcNow.AddMinutes(-5), DateTime.UtcNow.AddMinutes(1));
        }

        [Fact]
        public void SaveLicenseByKeyWritesTheLicenseFile()
        {
            // The path is a new directory under the temp path with "offline" as the base name.
            // Nothing creates that directory here, so saving must create it.
            string path = Path.Combine(Path.GetTempPath(), "L1-" + Guid.NewGuid().ToString("N"), "offline");

            _licenses.SaveLicenseByKey("PE01-AAAA-BBBB-CCCC", path);

            // The file gets a .lic extension and holds Base64 of UTF-8 JSON. The checks look for
            // fields of the license itself, its feature, its user and its custom field.
            string json = Encoding.UTF8.GetString(Convert.FromBase64String(File.ReadAllText(path + ".lic")));
            Assert.All(new[] { "\"license_key\":\"PE01-AAAA-BBBB-CCCC\"", "\"license_enabled\":true", "\"license_type\":\"perpetual\"",
                "\"code\":\"ai-credits\"", "\"email\":\"ana.novak@example.com\"", "\"name\":\"tier\"" }, part => Assert.Contains(part, json));
            Directory.Delete(Path.GetDirectoryName(path), true);
        }

        [Fact]
        public void SaveLicenseByKeyRejectsAnEmptyKeyOrPath()
        {
            string path = Path.Combine(Path.GetTempPath(), "L1-empty-" + Guid.NewGuid().ToString("N"));

            // An empty key and a null path each raise LicenseNotFoundException, and no file is
            // left behind.
            Assert.Throws<LicenseNotFoundException>(() => _licenses.SaveLicenseByKey("", path));
            Assert.Throws<LicenseNotFoundException>(() => _licenses.SaveLicenseByKey("PE01-AAAA-BBBB-CCCC", null));
            Assert.False(File.Exists(path + ".lic"));
        }

        [Fact]
        public void LicenseIdTellsAKeyFromAUser()
        {
            var factory = new LicenseIDFactory();
            var key = factory.CreateFromKey("PE01-AAAA-BBBB-CCCC");
            var user = factory.CreateFromUser("ana.novak@example.com", "secret");

            // Id() returns the key or the email, whichever the ID was built from; the other field
            // is an empty string, not null.
            Assert.Equal(("PE01-AAAA-BBBB-CCCC", true), (key.Id(), key.IsValid()));
            Assert.Equal(("ana.novak@example.com", true), (user.Id(), user.IsValid()));
            Assert.Equal("", ((LicenseID)key).User);
            Assert.Equal("", ((LicenseID)user).Key);
            // An empty key makes an empty ID, and a password without a user is not valid.
            Assert.True(factory.CreateFromKey("").IsEmpty());
            Assert.False(factory.CreateFromUser(null, "only-a-password").IsValid());
        }

        [Fact]
        public void LicenseStatusFlagsFollowTheServerStatus()
        {
            var license = NewLicense(new LicenseDetails { LicenseKey = "L1-EXPIRED-0001" });
            // A validity period in the past turns the status to Expired.
            var expired = _licenses.UpdateLicense(new UpdateLicenseRequestDto { ValidityPeriod = "2020-01-01" }, license.Id);
            Assert.Equal("Expired", expired.Status.ToString());
            // Expired still counts as enabled, but not as active, ok or deleted.
            Assert.True(expired.Status.IsExpired() && expired.Status.IsEnabled() && expired.IsExpired);
            Assert.False(expired.Status.IsActive() || expired.Status.IsOk() || expired.Status.IsDeleted());
            Assert.True(expired.Expired());
            // A paid subscription is not Expired() even when the server reports it expired.
            var subscription = NewLicense(new LicenseDetails { LicenseKey = "L1-SUBSCRIPTION-0001", Type = LicenseType.Subscription });
            // The same past validity on a subscription makes the status expired, while Expired()
            // on the license stays false.
            var lapsed = _licenses.UpdateLicense(new UpdateLicenseRequestDto { ValidityPeriod = "2020-01-01" }, subscription.Id);
            Assert.True(lapsed.Status.IsExpired());
            Assert.False(lapsed.Expired());

            _licenses.DisableLicense(license.Id);
            var disabled = Find("L1-EXPIRED-0001").Status;
            Assert.Equal("Disabled", disabled.ToString());
            // Once disabled, the status is Disabled and neither enabled nor expired, even though
            // the validity period has passed.
            Assert.False(disabled.IsEnabled() || disabled.IsExpired());

            var active = Find("PE01-AAAA-BBBB-CCCC").Status;
            Assert.True(active.IsActive() && active.IsOk() && active.IsEnabled());
        }

        [Fact]
        public void LicenseTypeAndConsumptionPeriodMapToAndFromStrings()
        {
            Assert.Equal("TimeLimited", LicenseTypeExtensions.ToString(LicenseType.TimeLimited));
            Assert.Equal("Unknown", LicenseTypeExtensions.ToString(LicenseType.Unknown));
            // FromString accepts the hyphenated form, the enum name and any letter case, and null
            // maps to Unknown.
            Assert.Equal(LicenseType.TimeLimited, LicenseTypeExtensions.FromString("time-limited"));
            Assert.Equal(LicenseType.TimeLimited, LicenseTypeExtensions.FromString("TimeLimited"));
            Assert.Equal(LicenseType.Subscription, LicenseTypeExtensions.FromString("SUBSCRIPTION"));
            Assert.Equal(LicenseType.Unknown, LicenseTypeExtensions.FromString(null));
            Assert.Equal(LicenseType.Consumption, Find("PE02-GGGG-HHHH-JJJJ").LicenseType);

            Assert.Equal("monthly", ConsumptionPeriodExtensions.ToString(ConsumptionPeriod.Monthly));
            // ConsumptionPeriod maps to lower-case strings, and None maps to null. FromString
            // ignores case, and an unrecognised name such as "yearly" yields None.
            Assert.Null(ConsumptionPeriodExtensions.ToString(ConsumptionPeriod.None));
            Assert.Equal(ConsumptionPeriod.Annually, ConsumptionPeriodExtensions.FromString("Annually"));
            Assert.Equal(ConsumptionPeriod.None, ConsumptionPeriodExtensions.FromString("yearly"));
            Assert.Equal(ConsumptionPeriod.Monthly, Find("PE02-GGGG-HHHH-JJJJ").ConsumptionPeriod);
        }

        [Fact]
        public void LicenseFeatureExpiresAfterItsLicenseExpiryDate()
        {
            var license = NewLicense(new LicenseDetails
            {
                LicenseKey = "L1-EXPIRY-0001",
                ProductFeatures = new[] { new ProductFeature("export-pdf") { ExpiryDate = new DateTime(2020, 1, 1) }, new ProductFeature("ai-credits") },
            });

            var past = license.GetFeature("export-pdf");
            // A feature whose expiry date has passed counts as expired, and ExpiryDateUtc returns
            // the date as given, unshifted.
            Assert.True(past.IsExpired());
            Assert.Equal(new DateTime(2020, 1, 1), past.ExpiryDateUtc);
            // A feature with no expiry date is not expired, both here and on the seed license.
            Assert.False(license.GetFeature("ai-credits").IsExpired());
            Assert.False(Find("PE01-AAAA-BBBB-CCCC").GetFeature("ai-credits").IsExpired());
        }
    }
}
