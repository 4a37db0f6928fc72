using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using SoldeRo;

namespace SoldeRo.Tests
{
    /// <summary>
    /// Starts the stub server (stubs/) with its shipped data on a free loopback port, once per test
    /// class that takes it as a fixture, and builds ManagementServices pointed at it.
    /// </summary>
    public sealed class StubServer
    {
        public const string Key = "test-key";

        public string Url { get; }

        public StubServer()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Url = "http://127.0.0.1:" + port + "/";

            MethodInfo main = Assembly.Load("SoldeRoStub").EntryPoint;
            string[] args = { "--urls", Url.TrimEnd('/'), "--key", Key };
            new Thread(() => main.Invoke(null, new object[] { args })) { IsBackground = true }.Start();

            using var http = new HttpClient();
            for (int i = 0; ; i++)
            {
                try
                {
                    http.Send(new HttpRequestMessage(HttpMethod.Head, Url)).EnsureSuccessStatusCode();
                    return;
                }
                catch (HttpRequestException) when (i < 200)
                {
                    Thread.Sleep(50);
                }
            }
        }

        /// <summary>A service as a user builds it: factory options with ServiceURL at the stub.</summary>
        public ManagementService Connect(string key = Key, string logFilePath = null, bool enableLogging = false)
        {
            var factory = new ManagementConfigurationFactory();
            var options = factory.CreateExtendedOptions(logFilePath ?? Path.GetTempPath(), enableLogging, 7, Url);
            return new ManagementService(factory.CreateConfiguration(key, options));
        }
    }
}
