/*
 * Checks the service's connection, login, token and clock operations through the one shared
 * fixture, so every test here uses the same running process and the config file it reads. The
 * login tests rewrite the MedicareDB connection string through the EClaims contract and confirm
 * that the CalraVoDB contract leaves the file alone. The token test swaps the stored token and
 * checks that validation follows it. The tests that change the config or the token leave a working
 * one behind, because the other classes in the collection call the same service.
 */
using System;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Xml.Linq;
using MinoFen.Models;
using Xunit;

namespace MinoFen.Tests
{
    /// <summary>
    /// Joining the Service collection shares one ServiceFixture, and so one service process, with
    /// the other test classes, and xUnit runs the classes of a collection one after another rather
    /// than in parallel.
    /// </summary>
    [Collection("Service")]
    public class LoginTokenClockTests
    {
        private readonly ServiceFixture _service;

        public LoginTokenClockTests(ServiceFixture service) { _service = service; }

        [Fact]
        public void ConnectionTestAnswers()
        {
            Assert.Equal("Connected to CalraVo Local Server Service", _service.EClaims.ConnectionTest());
        }

        [Fact]
        public void EClaimsSetLoginInfoRewritesTheConfigAndTheNextCallUsesIt()
        {
            try
            {
                // A catalog that doesn't exist must make the very next GetCaseRate fail with a
                // fault, which shows the call uses the rewritten connection string.
                _service.EClaims.SetLoginInfo("127.0.0.1", "no_such_catalog", "medicare", "medicare");
                Assert.Contains("Initial Catalog=no_such_catalog", File.ReadAllText(_service.ConfigPath));
                Assert.ThrowsAny<FaultException>(() => _service.EClaims.GetCaseRate(ServiceFixture.MLUser, ServiceFixture.MLPassword));

                // The semicolon in the password checks how the value is written: read back through
                // DbConnectionStringBuilder, it comes out as "pass;word" only if it was quoted
                // rather than split into two keys.
                _service.EClaims.SetLoginInfo("127.0.0.1", "medicare", "medicare", "pass;word");
                // Single throws unless exactly one add element is named MedicareDB.
                var saved = new DbConnectionStringBuilder { ConnectionString = (string)XDocument.Load(_service.ConfigPath).Descendants("add")
                    .Single(a => (string)a.Attribute("name") == "MedicareDB").Attribute("connectionString") };
                Assert.Equal("pass;word", saved["Password"]);
                Assert.Equal("medicare", saved["Initial Catalog"]);
            }
            finally
            {
                // This runs even when an assertion above fails, so later tests still find a
                // catalog they can reach.
                _service.EClaims.SetLoginInfo("127.0.0.1", "medicare", "medicare", "medicare");
            }
            // A non-empty list here shows that the restored login works again.
            Assert.NotEmpty(_service.EClaims.GetCaseRate(ServiceFixture.MLUser, ServiceFixture.MLPassword));
        }

        [Fact]
        public void CalraVoDBSetLoginInfoLeavesTheConfigAlone()
        {
            string before = File.ReadAllText(_service.ConfigPath);
            // Only the EClaims contract writes the config, so the file text must stay exactly the
            // same and lookups must keep working.
            _service.CalraVoDB.SetLoginInfo("127.0.0.1", "no_such_catalog", "medicare", "medicare");
            Assert.Equal(before, File.ReadAllText(_service.ConfigPath));
            Assert.NotEmpty(_service.EClaims.GetCaseRate(ServiceFixture.MLUser, ServiceFixture.MLPassword));
        }

        [Fact]
        public void RenewedTokenIsCarriedByLaterCalls()
        {
            // Storing an unknown token still returns true, so RenewToken's result doesn't mean the
            // token is valid; ValidateToken is what reports false.
            Assert.True(_service.CalraVoDB.RenewToken(new APIAccessToken { AccessToken = "never-issued", TokenType = "bearer" }));
            Assert.False(_service.EClaims.ValidateToken());

            APIAccessToken token = _service.EClaims.GetAccessToken();
            Assert.Equal("tokenuser", token.UserName);
            Assert.False(string.IsNullOrEmpty(token.AccessToken));
            // A real token is stored again so that later tests in the collection find a valid one.
            Assert.True(_service.CalraVoDB.RenewToken(token));
            Assert.True(_service.EClaims.ValidateToken());
        }

        [Fact]
        public void ClocksGiveTheGatewayTime()
        {
            // A window of one minute on either side allows for call time and small clock
            // differences between the test and the service.
            Assert.InRange(_service.EClaims.GetPHIDateTime(), DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
            Assert.InRange(_service.EClaims.GetMedilinkDateTime(), DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
        }

        [Fact]
        public void WrongMLPasswordGivesAnEmptyList()
        {
            // A wrong ML password gives an empty list, not a fault.
            Assert.Empty(_service.EClaims.GetCaseRate(ServiceFixture.MLUser, "wrong"));
        }
    }
}
