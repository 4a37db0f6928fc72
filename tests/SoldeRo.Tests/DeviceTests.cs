/*
 * Exercises IDeviceService against a StubServer seeded with three devices. It covers listing with
 * filters and ordering, reset, blacklist, borrowing, and creating, updating and deleting device
 * variables. Every test in the class shares one stub, so variables added by one test stay visible
 * to the others. For that reason the tests find their own variables by ID, and they assert on
 * device 1's list only for what they created.
 */
using System;
using System.Linq;
using SoldeRo;
using Xunit;

namespace SoldeRo.Tests
{
    /// <summary>
    /// Devices and device variables. The devices come from the stub's data file:
    /// 1 "alpha" and 2 "beta" on license 1 (PE01-AAAA-BBBB-CCCC), 3 "gamma" on license 2; device 1
    /// holds variable "os_build". Borrowing uses device 1, blacklisting device 2, resetting device 3.
    /// </summary>
    public class DeviceTests : IClassFixture<StubServer>
    {
        private readonly IDeviceService _devices;

        public DeviceTests(StubServer stub)
        {
            _devices = stub.Connect().DeviceService;
        }

        /// <summary>
        /// A device with no variables yields a null list. The fallback lets Assert.Empty and
        /// DoesNotContain run on it.
        /// </summary>
        private DeviceVariable[] Variables(ulong device) =>
            _devices.ListDeviceVariables(new ListDeviceVariablesRequestDto { Device = device }, out _) ?? new DeviceVariable[0];

        [Fact]
        public void ListDevicesFiltersByLicenseAndOrders()
        {
            // Hostname.Descending reverses the order, so beta comes before alpha and alpha sits at
            // index 1.
            var devices = _devices.ListDevices(new ListDevicesRequestDto { License = 1, Order = OrderDevicesBy.Hostname.Descending }, out uint count);

            Assert.Equal(2u, count);
            Assert.Equal(new[] { "beta", "alpha" }, devices.Select(d => d.Hostname));
            var alpha = devices[1];
            Assert.Equal("HW-ALPHA-01", alpha.HardwareId);
            Assert.Equal(new DateTime(2025, 3, 2, 8, 0, 0, DateTimeKind.Utc), alpha.TimeActivated);
            // A listed device carries its license object, that license's users and its own
            // variables, not just their IDs.
            Assert.Equal("PE01-AAAA-BBBB-CCCC", alpha.License.LicenseKey);
            Assert.Equal("ana.novak@example.com", Assert.Single(alpha.License.LicenseUsers).Email);
            Assert.Contains(alpha.DeviceVariables, v => v.Variable == "os_build" && v.Value == "22631");

            Assert.Equal(new[] { "alpha", "beta", "gamma" },
                _devices.ListDevices(new ListDevicesRequestDto { Order = OrderDevicesBy.Hostname }, out _).Select(d => d.Hostname));
            // A hardware ID with no match gives null and a count of zero.
            Assert.Null(_devices.ListDevices(new ListDevicesRequestDto { HardwareId = "HW-NONE" }, out count));
            Assert.Equal(0u, count);
        }

        [Fact]
        public void ResetDeviceDeactivatesItAndDropsItsVariables()
        {
            // A variable is put on device 3 first, so that its removal by the reset can be seen.
            _devices.CreateDeviceVariable(new CreateDeviceVariableDto { Device = 3, Variable = "seat", Value = "4" });

            // The reset returns a non-empty message rather than the device.
            Assert.False(string.IsNullOrEmpty(_devices.ResetDevice(3)));

            var gamma = Assert.Single(_devices.ListDevices(new ListDevicesRequestDto { HardwareId = "HW-GAMMA-03" }, out _));
            Assert.False(gamma.DeviceActive);
            Assert.Empty(Variables(3));
        }

        [Fact]
        public void BlacklistDeviceReadsBackBlacklisted()
        {
            Assert.False(string.IsNullOrEmpty(_devices.BlacklistDevice(2)));

            var listed = _devices.ListDevices(new ListDevicesRequestDto { Blacklisted = true }, out _);
            var beta = Assert.Single(listed);
            Assert.Equal("beta", beta.Hostname);
            Assert.True(beta.Blacklisted);
            // Blacklisting also deactivates the device.
            Assert.False(beta.DeviceActive);
            // false is a filter too, not left out.
            Assert.DoesNotContain(_devices.ListDevices(new ListDevicesRequestDto { Blacklisted = false }, out _), d => d.Id == 2);
        }

        [Fact]
        public void BorrowDeviceReturnsTheBorrowedUntilTime()
        {
            // Ticks are cut to whole seconds, so 10:15:30.734 becomes 10:15:30. The comparison
            // after the server round trip then does not depend on fractions of a second.
            var until = new DateTime(DateTime.UtcNow.AddDays(3).Ticks / TimeSpan.TicksPerSecond * TimeSpan.TicksPerSecond, DateTimeKind.Utc);

            Assert.Equal(until, _devices.BorrowDevice(1, until));
            // A local time is sent with its offset and comes back as the same instant in UTC.
            Assert.Equal(until, _devices.BorrowDevice(1, until.ToLocalTime()));
            // Without a date the server picks the end of the borrowing.
            var chosen = _devices.BorrowDevice(1, null);
            Assert.Equal(DateTimeKind.Utc, chosen.Kind);
            Assert.True(chosen > DateTime.UtcNow);
            // A time gone by is refused.
            Assert.ThrowsAny<SoldeRoException>(() => _devices.BorrowDevice(1, DateTime.UtcNow.AddDays(-1)));
            // An unknown device ID also fails with a SoldeRoException subtype; ThrowsAny accepts
            // any derived type.
            Assert.ThrowsAny<SoldeRoException>(() => _devices.BorrowDevice(999, null));
        }

        [Fact]
        public void ListDeviceVariablesFiltersByDevice()
        {
            var variables = _devices.ListDeviceVariables(new ListDeviceVariablesRequestDto { Device = 1 }, out uint count);

            // The check is at least one, not exactly one, because other tests add variables to
            // device 1 and the test order is not fixed.
            Assert.True(count >= 1);
            Assert.All(variables, v => Assert.Equal(1ul, v.Device));
            var osBuild = Assert.Single(variables, v => v.Variable == "os_build");
            Assert.Equal("22631", osBuild.Value);
            Assert.Equal(new DateTime(2025, 3, 2, 8, 0, 0, DateTimeKind.Utc), osBuild.CreatedAt);
            Assert.Empty(Variables(2));
        }

        [Fact]
        public void CreateDeviceVariableIsListedOnItsDevice()
        {
            var created = _devices.CreateDeviceVariable(new CreateDeviceVariableDto { Device = 1, Variable = "created", Value = "yes" });

            Assert.True(created.ID > 0);
            Assert.Equal(1ul, created.Device);
            var listed = Assert.Single(Variables(1), v => v.ID == created.ID);
            Assert.Equal(("created", "yes"), (listed.Variable, listed.Value));
        }

        [Fact]
        public void UpdateDeviceVariableChangesOnlyThatVariable()
        {
            var created = _devices.CreateDeviceVariable(new CreateDeviceVariableDto { Device = 1, Variable = "updated", Value = "old" });

            // The DTO carries only the new Value and the ID is passed separately; the name and
            // device read back unchanged.
            var updated = _devices.UpdateDeviceVariable(new CreateDeviceVariableDto { Value = "new" }, created.ID);

            Assert.Equal(("updated", "new", 1ul), (updated.Variable, updated.Value, updated.Device));
            Assert.Equal("new", Assert.Single(Variables(1), v => v.ID == created.ID).Value);
            // The seed variable on the same device keeps its value.
            Assert.Equal("22631", Assert.Single(Variables(1), v => v.Variable == "os_build").Value);
        }

        [Fact]
        public void DeleteDeviceVariableRemovesIt()
        {
            var created = _devices.CreateDeviceVariable(new CreateDeviceVariableDto { Device = 1, Variable = "deleted", Value = "x" });

            _devices.DeleteDeviceVariable(created.ID);

            Assert.DoesNotContain(Variables(1), v => v.ID == created.ID);
            // Deleting the same ID a second time throws.
            Assert.ThrowsAny<SoldeRoException>(() => _devices.DeleteDeviceVariable(created.ID));
        }
    }
}
