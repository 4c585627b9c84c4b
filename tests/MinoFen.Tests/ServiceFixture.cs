using System;
using System.Diagnostics;
using System.IO;
using System.ServiceModel;
using System.Threading;
using Xunit;

namespace MinoFen.Tests
{
    /// <summary>
    /// Starts the built service exe (after setup.sh has started the database and the gateway
    /// stand-in) and hands out client channels of its two contracts. The login row gets a fresh
    /// token from the stand-in first, as the front end does with RenewToken.
    /// </summary>
    public class ServiceFixture : IDisposable
    {
        public const string MLUser = "mluser", MLPassword = "mlpass", PHUser = "phuser", PHPassword = "phpass";
        public readonly string ConfigPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MinoFen.exe.config");
        private readonly Process _service;

        public ServiceFixture()
        {
            _service = Process.Start(new ProcessStartInfo("mono", "MinoFen.exe")
            {
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
                UseShellExecute = false
            });
            for (int i = 0; ; i++)
            {
                try { EClaims.ConnectionTest(); break; }
                catch (CommunicationException) when (i < 60) { Thread.Sleep(500); }
            }
            CalraVoDB.RenewToken(EClaims.GetAccessToken());
        }

        public IEClaims EClaims => new ChannelFactory<IEClaims>(new BasicHttpBinding { MaxReceivedMessageSize = 1 << 24 },
            "http://127.0.0.1:8733/EClaims").CreateChannel();

        public ICalraVoDB CalraVoDB => new ChannelFactory<ICalraVoDB>(new BasicHttpBinding(),
            "http://127.0.0.1:8733/CalraVoDB").CreateChannel();

        public void Dispose()
        {
            _service.Kill();
            _service.WaitForExit();
        }
    }

    [CollectionDefinition("Service")]
    public class ServiceCollection : ICollectionFixture<ServiceFixture> { }
}
