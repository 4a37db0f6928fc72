/*
 * Checks file logging and the mapping of error replies and network failures to exception types.
 * The logging tests connect to the stub with a fresh temp folder and a logging flag, make calls,
 * then read or list that folder. They share a non-parallel collection because the logger serves
 * the whole process. The error tests use a wrong key, a base path the stub does not serve, an
 * address where nothing listens and a listener that never replies. The last test drives
 * HttpErrorHandlerController directly with ErrorDto values the stub does not send.
 */
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Authentication;
using SoldeRo;
using SoldeRo.Dto;
using SoldeRo.ErrorHandler;
using SoldeRo.Utils;
using Xunit;

namespace SoldeRo.Tests
{
    /// <summary>The logger is process-wide (one folder), so its tests run alone.</summary>
    [CollectionDefinition("Logger", DisableParallelization = true)]
    public class LoggerCollection { }

    /// <summary>
    /// Joining the collection defined above keeps these tests from running alongside other tests in
    /// that collection.
    /// </summary>
    [Collection("Logger")]
    public class LoggingTests : IClassFixture<StubServer>
    {
        private readonly StubServer _stub;

        public LoggingTests(StubServer stub)
        {
            _stub = stub;
        }

        /// <summary>
        /// Each call makes a new uniquely named temp subdirectory, so no test reads a log written
        /// by another.
        /// </summary>
        private static string NewFolder() => Directory.CreateTempSubdirectory("soldero-log-").FullName;

        [Fact]
        public void LoggedCallsGoToTheLogWithPasswordsMasked()
        {
            string folder = NewFolder();
            // Connecting with a folder and logging on sets where the log file goes for the calls
            // that follow.
            var management = _stub.Connect(StubServer.Key, folder, enableLogging: true);

            var users = management.LicenseService.ListLicenseUsers(new ListUsersRequestDto(), out _);
            Assert.Contains(users, u => u.InitialPassword == "ana-initial");    // a reply with "initial_password"
            management.LicenseService.SetUserPassword(1, "n3w-Secret");         // a request with "password"
            // An error reply is logged too; its code appears in the file as "error - not_found".
            Assert.Throws<APINotFoundException>(() => management.CustomerService.DeleteCustomer(999999));

            string logFile = Path.Combine(folder, Logger.LogFileName);
            string log = File.ReadAllText(logFile);
            Assert.Contains("Request: license-users", log);
            Assert.Contains("Response: code 200", log);
            Assert.Contains("error - not_found", log);
            // The masked value is written as "***" inside the logged JSON, and neither real
            // password may appear anywhere in the file.
            Assert.Contains("\"initial_password\":\"***\"", log);
            Assert.DoesNotContain("ana-initial", log);
            Assert.DoesNotContain("n3w-Secret", log);

            // DeleteLog must remove the file at the path just read.
            Logger.DeleteLog();
            Assert.False(File.Exists(logFile));
        }

        [Fact]
        public void WithoutLoggingNothingIsWritten()
        {
            string earlier = NewFolder(), folder = NewFolder();
            // A later Connect without logging must turn logging off, so neither this folder nor
            // the new one gets a file.
            _stub.Connect(StubServer.Key, earlier, enableLogging: true); // an earlier configuration had logging on
            var management = _stub.Connect(StubServer.Key, folder);

            // A status check, a list and an error reply, so no kind of call may write anything.
            Assert.True(management.ProductService.IsOnline());
            management.ProductService.ListProducts(new ListProductsRequestDto(), out _);
            Assert.Throws<APINotFoundException>(() => management.CustomerService.DeleteCustomer(999999));

            Assert.Empty(Directory.GetFiles(earlier));
            Assert.Empty(Directory.GetFiles(folder));
        }
    }

    public class ErrorTests : IClassFixture<StubServer>
    {
        private readonly StubServer _stub;

        public ErrorTests(StubServer stub)
        {
            _stub = stub;
        }

        /// <summary>
        /// Builds a service for any URL through the helper in ConfigurationTests; the timeout can
        /// be shortened for the silent-server case.
        /// </summary>
        private static IProductService ProductsAt(string url, int networkTimeout = 7) =>
            new ManagementService(ConfigurationTests.ConfigAt(url, networkTimeout)).ProductService;

        [Fact]
        public void ErrorRepliesBecomeTypedExceptions()
        {
            var management = _stub.Connect();

            // A wrong key gives ConfigurationException, and its message carries the server's error
            // code.
            var e = Assert.Throws<ConfigurationException>(() => _stub.Connect("wrong-key").ProductService.ListProducts(new ListProductsRequestDto(), out _));
            Assert.Contains("invalid_api_key", e.Message);
            Assert.Throws<APINotFoundException>(() => management.CustomerService.DeleteCustomer(999999));
            Assert.Throws<MissingParametersException>(() => management.CustomerService.CreateCustomer(new CreateCustomerDto()));
            // GenerateLicenseKey with a product code the stub does not hold.
            Assert.Throws<ProductNotFoundException>(() => management.LicenseService.GenerateLicenseKey("NO-SUCH-PRODUCT"));

            // Takes a license that has a product and changes only its key locally, so the key is
            // what the server fails to find.
            License license = management.LicenseService.ListLicenses(new ListLicensesRequestDto(), out _).First(l => l.Product != null);
            license.LicenseKey = "NO-SUCH-KEY";
            Assert.Throws<LicenseNotFoundException>(() => management.LicenseService.CheckLicense(license, "HW-1"));
        }

        [Fact]
        public void ErrorReplyWithoutErrorJsonGivesSoldeRoException()
        {
            // Under another base path the stub's web server answers 404 with an empty body.
            Assert.Throws<SoldeRoException>(() => ProductsAt(_stub.Url + "elsewhere/").ListProducts(new ListProductsRequestDto(), out _));
        }

        [Fact]
        public void ServerThatDoesNotAnswerGivesNetworkException()
        {
            // A URL where nothing answers must give NetworkException, not a raw socket error.
            Assert.Throws<NetworkException>(() => ProductsAt(ConfigurationTests.DeadUrl()).ListProducts(new ListProductsRequestDto(), out _));

            // Accepts the connection but never replies: the request times out.
            var silent = new TcpListener(IPAddress.Loopback, 0);
            // Port 0 lets the OS pick a free port, read back from LocalEndpoint to build the URL.
            silent.Start();
            try
            {
                string url = "http://127.0.0.1:" + ((IPEndPoint)silent.LocalEndpoint).Port + "/";
                // A timeout of 1 makes the request give up quickly against the silent listener.
                Assert.Throws<NetworkException>(() => ProductsAt(url, 1).ListProducts(new ListProductsRequestDto(), out _));
            }
            finally
            {
                // Stopping in finally frees the port even when the assertion fails.
                silent.Stop();
            }
        }

        [Fact]
        public void HandlersMapStatusesAndCodesTheStubNeverSends()
        {
            var controller = new HttpErrorHandlerController();
            // Each call hands the controller an error with a status, a code and a fixed message,
            // so only status and code decide the exception type.
            void Handle(HttpStatusCode status, string code) =>
                controller.HandleError(new ErrorDto { StatusCode = status, ErrorCode = code, ErrorMessage = "msg" });

            Assert.Throws<LicenseServerException>(() => Handle(HttpStatusCode.InternalServerError, "server_error"));
            Assert.Throws<InvalidCredentialException>(() => Handle(HttpStatusCode.Unauthorized, "authentication_failure"));
            // An unknown code under BadRequest, and the "forbidden" code under Forbidden, both
            // give UnknownSoldeRoException.
            Assert.Throws<UnknownSoldeRoException>(() => Handle(HttpStatusCode.BadRequest, "brand_new_code"));
            Assert.Throws<UnknownSoldeRoException>(() => Handle(HttpStatusCode.Forbidden, "forbidden"));
            // Known codes under BadRequest map to their own exception types.
            Assert.Throws<InvalidLicenseFeatureException>(() => Handle(HttpStatusCode.BadRequest, "unsupported_product_feature"));
            Assert.Throws<PasswordChangeNotAllowedException>(() => Handle(HttpStatusCode.BadRequest, "change_password_not_allowed"));
        }
    }
}
