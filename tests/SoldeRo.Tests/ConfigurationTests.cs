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

        [Fact]
        public void ManagementServiceHandsOutOnlineServices()
        {
            var service = _stub.Connect();
            Assert.True(service.ProductService.IsOnline());
        }
    }
}
