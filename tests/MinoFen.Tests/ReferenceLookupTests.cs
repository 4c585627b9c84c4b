/*
 * Checks the service's reference lookups against the fixed rows the gateway returns for the ML
 * login. Lists are compared by order as well as content. Single-code lookups return an empty
 * object, not null, for an unknown code. Searches and the member, employer and doctor checks
 * return only the matching records. Every call here is a lookup, so no test in this class changes
 * what the service holds.
 */
using System.Linq;
using MinoFen.Models.eClaims.Request.Uri;
using Xunit;

namespace MinoFen.Tests
{
    [Collection("Service")]
    public class ReferenceLookupTests
    {
        /// <summary>
        /// These are shorthand for the fixture's ML credentials, which are passed to every lookup.
        /// </summary>
        private const string ML = ServiceFixture.MLUser, Password = ServiceFixture.MLPassword;
        private readonly IEClaims _eClaims;

        /// <summary>
        /// Each read of service.EClaims builds a new ChannelFactory and channel, so one channel is
        /// taken here and used for the whole test.
        /// </summary>
        public ReferenceLookupTests(ServiceFixture service) { _eClaims = service.EClaims; }

        [Fact]
        public void ListsComeBackWithTheGatewayRows()
        {
            // Assert.Equal on sequences compares element by element, so these lines fix the order
            // of the rows, not just which codes appear.
            Assert.Equal(new[] { "CR0001", "CR0002", "CR0003" }, _eClaims.GetCaseRate(ML, Password).Select(c => c.CaseRateCode));
            Assert.Equal(new[] { "IMAGING", "LABORATORY" }, _eClaims.GetDiagnosticTypeList(ML, Password).Select(d => d.DiagnosticType));
            Assert.Equal(new[] { "I", "R", "E" }, _eClaims.GetPatientDisposition(ML, Password).Select(d => d.PDispositionCode));
            Assert.Equal(new[] { "Z0011", "Z0012" }, _eClaims.GetBenefitCodeList(ML, Password).Select(b => b.ZBenefitCode));
            Assert.Equal(new[] { "S", "G", "I" }, _eClaims.GetMembershipType(ML, Password).Select(m => m.MemberTypeCode));
            Assert.Equal(new[] { "CF1", "CF2", "SOA" }, _eClaims.GetPHDocumentType(ML, Password).Select(d => d.DocumentCode));
            Assert.Equal(new[] { "S", "C", "P" }, _eClaims.GetRelationshipList(ML, Password).Select(r => r.RelationshipVal));
            // GetHMOType returns the plain strings, so no Select is needed.
            Assert.Equal(new[] { "NONE", "MAXICARE", "INTELLICARE" }, _eClaims.GetHMOType(ML, Password));
        }

        [Fact]
        public void CodesAreFoundAndUnknownOnesGiveAnEmptyObject()
        {
            Assert.Equal("Pneumonia, unspecified", _eClaims.GetICDbyICDCode(ML, Password, "J18.9").Diagnosis);
            // An unknown code gives an object whose code field is null rather than a null result,
            // so reading ICDCode doesn't throw.
            Assert.Null(_eClaims.GetICDbyICDCode(ML, Password, "Z99.9").ICDCode);
            Assert.Equal("Appendectomy", _eClaims.GetRVSbyRVSCode(ML, Password, "44950").RVSDesc);
            Assert.Null(_eClaims.GetRVSbyRVSCode(ML, Password, "00000").RVSCode);
        }

        [Fact]
        public void SearchesReturnOnlyTheMatchingRows()
        {
            // Assert.Single fails on zero or several rows and otherwise returns the one row, so
            // the ICD filter "A91" must match exactly one case rate.
            var byIcd = _eClaims.SearchCaseRates(new CaseRateParameter { MLUserName = ML, MLPassword = Password, ICD = "A91" });
            Assert.Equal("CR0001", Assert.Single(byIcd).CaseRateCode);
            // A lowercase fragment of the description is enough to find the row, here the one
            // whose item code is 44950, the appendectomy code looked up above.
            var byDescription = _eClaims.SearchCaseRates(new CaseRateParameter { MLUserName = ML, MLPassword = Password, CaseRateDescription = "append" });
            Assert.Equal("44950", Assert.Single(byDescription).ItemCode);
            Assert.Equal("H92006570", Assert.Single(_eClaims.SearchHospitals(ML, Password, "rizal")).AccreditationCode);
        }

        [Fact]
        public void MemberAndEmployerAreFound()
        {
            var member = new MembersPINParameter { MLUserName = ML, MLPassword = Password, MemLastName = "DELA CRUZ", MemFirstName = "JUAN", MemBirthDate = "01-15-1980" };
            Assert.Equal("010000000001", _eClaims.GetMembersPIN(member));
            // The employer search is given only a PEN, with no ML credentials set.
            Assert.Equal("Cebu Shipping Lines", _eClaims.SearchEmployer(new EmployerParameter { PEN = "200000000002" }));
        }

        [Fact]
        public void UnknownMemberGivesAnEmptyPIN()
        {
            // The same member with a birth date one day later gives an empty string rather than
            // null or a fault, so the match depends on the birth date.
            var member = new MembersPINParameter { MLUserName = ML, MLPassword = Password, MemLastName = "DELA CRUZ", MemFirstName = "JUAN", MemBirthDate = "01-16-1980" };
            Assert.Equal("", _eClaims.GetMembersPIN(member));
        }

        [Fact]
        public void DoctorIsAccreditedOnlyInsideThePeriod()
        {
            // Dates are written month-day-year: a stay from 1 to 5 March 2026 is expected to be
            // accredited.
            var inside = new DoctorsAccreditationParameter { MLUserName = ML, MLPassword = Password, DoctorAccreCode = "1101-0000001-1", AdmissionDate = "03-01-2026", DischargeDate = "03-05-2026" };
            Assert.Equal("YES", _eClaims.CheckDoctorsAccreditation(inside).Accredited);
            // Moving the discharge to 2 January 2027 makes the same request answer "NO".
            inside.DischargeDate = "01-02-2027";
            Assert.Equal("NO", _eClaims.CheckDoctorsAccreditation(inside).Accredited);
        }
    }
}
