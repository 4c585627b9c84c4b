using System;
using System.Diagnostics;
using System.IO;
using System.ServiceModel;
using System.Threading;
using MinoFen.Models.eClaims.Request;
using MinoFen.Models.eClaims.Response;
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

        /// <summary>
        /// Eligibility of the first member in the stand-in's file (or of a member it lacks), which
        /// makes a new claim there.
        /// </summary>
        public Eligibility CheckEligibility(string patientLastName, string admissionDate = "12-01-2026", bool knownMember = true)
        {
            return EClaims.CheckMemberEligibility(new CheckEligibility
            {
                PIN = "010000000001", MLastName = "DELA CRUZ", MFirstName = "JUAN", MBirthDate = knownMember ? "01-15-1980" : "01-15-1981",
                PatientIs = "D", PLastName = patientLastName, PFirstName = "ANA", PBirthDate = "05-05-2010",
                AdmissionDate = admissionDate, DischargeDate = admissionDate, MembershipType = "S"
            });
        }

        public void Dispose()
        {
            _service.Kill();
            _service.WaitForExit();
        }
    }

    [CollectionDefinition("Service")]
    public class ServiceCollection : ICollectionFixture<ServiceFixture> { }
}
