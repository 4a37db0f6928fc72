/*
 * Checks how a ManagementService hands its configuration to its services, against a StubServer
 * that the class shares as an xUnit fixture. DeadUrl gives a loopback address with no listener,
 * and ConfigAt builds configurations through the public factory. ProductCodes tests the live
 * connection, because the stub's "PE" code only comes back when the key, the address and the proxy
 * all reach it.
 */
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using SoldeRo;
using Xunit;

namespace SoldeRo.Tests
{
    public class ConfigurationTests : IClassFixture<StubServer>
    {
        private readonly StubServer _stub;

        public ConfigurationTests(StubServer stub)
        {
            _stub = stub;
        }

        /// <summary>A loopback address where nothing listens.</summary>
        internal static string DeadUrl()
        {
            // Port 0 lets the OS pick a free loopback port. Reading that port and stopping the
            // listener at once leaves an address where nothing is expected to accept connections.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return "http://127.0.0.1:" + port + "/";
        }

        /// <summary>A configuration as a user builds it with the factory, ServiceURL at url.</summary>
        internal static ManagementConfiguration ConfigAt(string url, int networkTimeout = 7)
        {
            var factory = new ManagementConfigurationFactory();
            // The temp directory and the given timeout go to CreateExtendedOptions along with the
            // URL. The key is always the stub's own, so only the address decides whether calls
            // reach the server.
            return factory.CreateConfiguration(StubServer.Key, factory.CreateExtendedOptions(Path.GetTempPath(), false, networkTimeout, url));
        }

        private static string[] ProductCodes(IProductService service) =>
            service.ListProducts(new ListProductsRequestDto(), out _).Select(p => p.ShortCode).ToArray();

        [Fact]
        public void ManagementServiceHandsOutOnlineServices()
        {
            var service = _stub.Connect();
            IService[] all = { service.LicenseService, service.CustomerService, service.OrderService, service.DeviceService, service.ProductService };
            // All five services from one connected ManagementService must be both initialized and
            // online.
            Assert.All(all, s => Assert.True(s.IsInitialized() && s.IsOnline()));
            Assert.Contains("PE", ProductCodes(service.ProductService));
        }

        [Fact]
        public void ComClassesAndInterfacesEachHaveTheirOwnGuid()
        {
            var registered = typeof(ManagementService).Assembly.GetExportedTypes()
                .Where(t => (t.IsInterface || !t.IsAbstract) && t.IsDefined(typeof(System.Runtime.InteropServices.GuidAttribute), false));
            // Types are grouped by interface-or-not together with their GUID. A class may
            // therefore share a GUID with an interface, but two classes or two interfaces with the
            // same GUID form a group of two and fail.
            Assert.All(registered.GroupBy(t => (t.IsInterface, t.GUID)), sharing => Assert.Single(sharing));
        }

        [Fact]
        public void IsOnlineIsFalseAndThrowsWhenNothingListens()
        {
            var service = new ManagementService(ConfigAt(DeadUrl())).ProductService;

            // Initialization does not need the server. The service reports itself initialized
            // while IsOnline() simply answers false, and IsOnline(true) turns the same failure
            // into a NetworkException.
            Assert.True(service.IsInitialized());
            Assert.False(service.IsOnline());
            Assert.Throws<NetworkException>(() => service.IsOnline(true));
        }

        [Fact]
        public void SettersChangeWhereTheServiceGoes()
        {
            var management = _stub.Connect();
            var products = management.ProductService;

            // SetExtendedOptions on one service moves only that service; a sibling from the same
            // ManagementService stays online.
            products.SetExtendedOptions(Path.GetTempPath(), false, 7, DeadUrl());
            Assert.False(products.IsOnline());
            Assert.True(management.CustomerService.IsOnline()); // the other services keep their configuration

            products.SetExtendedOptions(Path.GetTempPath(), false, 7, _stub.Url);
            Assert.Contains("PE", ProductCodes(products)); // the key was kept

            // A wrong key fails as a ConfigurationException on the first real call, not as a
            // network error.
            products.SetManagementKey("wrong-key");
            Assert.Throws<ConfigurationException>(() => ProductCodes(products));
            products.SetManagementKey(StubServer.Key);
            // Routing through DeadUrl as a proxy makes even the online check fail. The
            // two-argument call below leaves out the proxy address, and the listing after it
            // succeeds again.
            products.SetProxySettings("proxy-user", "proxy-password", DeadUrl());
            Assert.Throws<NetworkException>(() => products.IsOnline(true)); // through a proxy that does not answer
            products.SetProxySettings("proxy-user", "proxy-password");
            Assert.Contains("PE", ProductCodes(products)); // key and address were kept

            products.SetConfiguration(ConfigAt(DeadUrl()));
            Assert.False(products.IsOnline());
        }

        [Fact]
        public void ReplacingConfigReinitializesTheServicesHandedOut()
        {
            var management = _stub.Connect();
            var customers = management.CustomerService;

            // Assigning Config reaches services fetched before the change as well as those fetched
            // after it.
            management.Config = ConfigAt(DeadUrl());

            Assert.False(customers.IsOnline());
            Assert.False(management.ProductService.IsOnline());
        }
    }
}
