/*
 * These xUnit tests drive the service's IEClaims through the ServiceFixture that the "Service"
 * collection shares. Most tests first make a new claim with an eligibility check, save form rows
 * against its claim number and read them back. Assert.Single and Assert.Empty therefore depend on
 * each claim being new. Claims made by one test stay on the shared fixture, so the search test
 * uses a random patient name to keep earlier claims out of its results.
 */
using System;
using System.Linq;
using MinoFen.Models.eClaims.Request;
using MinoFen.Models.eClaims.Request.Uri;
using MinoFen.Models.Medilink.Request.Body;
using MinoFen.Models.Medilink.Request.Uri;
using Xunit;

namespace MinoFen.Tests
{
    /// <summary>
    /// xUnit runs the test classes of one collection one after another, so these tests don't
    /// overlap with the others that use the same fixture.
    /// </summary>
    [Collection("Service")]
    public class ClaimFormTests
    {
        /// <summary>
        /// The fixture's gateway login, passed as the first two arguments of every read call.
        /// </summary>
        private const string ML = ServiceFixture.MLUser, Password = ServiceFixture.MLPassword;
        private readonly ServiceFixture _service;
        private readonly IEClaims _eClaims;

        public ClaimFormTests(ServiceFixture service) { _service = service; _eClaims = service.EClaims; }

        /// <summary>
        /// Every call makes a new claim with REYES as its first argument, which the search test
        /// shows is the patient last name, so rows saved under it can't mix with another test's
        /// rows.
        /// </summary>
        private string NewClaim() => _service.CheckEligibility("REYES").ClaimNumber;

        [Fact]
        public void KnownMemberIsEligibleAndUnknownOneIsNotWithItsReason()
        {
            var eligible = _service.CheckEligibility("REYES");
            Assert.Equal("YES", eligible.IsOK);
            Assert.False(string.IsNullOrEmpty(eligible.ClaimNumber));
            Assert.False(string.IsNullOrEmpty(eligible.TrackingNo));
            // A known member leaves no no-response rows, so this list is empty for the eligible
            // claim.
            Assert.Empty(_eClaims.GetMemberEligNoResponseDoc(ML, Password, eligible.ClaimNumber));

            // A refused check still returns a claim number, and its single M001 row is read back
            // by that number.
            var refused = _service.CheckEligibility("REYES", knownMember: false);
            Assert.Equal("NO", refused.IsOK);
            Assert.Equal("M001", Assert.Single(_eClaims.GetMemberEligNoResponseDoc(ML, Password, refused.ClaimNumber)).Code);
        }

        [Fact]
        public void SavedEligibilityComesBack()
        {
            string claimNumber = NewClaim();
            var saved = _eClaims.SaveMemberEligibility(new SaveEligibility { ClaimNo = claimNumber, PEN = "200000000001", EmployerName = "Manila Trading Corporation" });
            Assert.Equal(claimNumber, saved.ClaimNumber);
            Assert.Equal("200000000001", saved.PEN);
            // This save sends only PEN and employer, so the member last name must have survived
            // from the eligibility check that made the claim.
            Assert.Equal("DELA CRUZ", saved.MLastName);
        }

        [Fact]
        public void SinglePeriodIsYesOnlyForASecondAdmissionWithin90Days()
        {
            // This makes an earlier admission on 02-01-2025 (month first, as in the other dates)
            // for the PIN checked below.
            _service.CheckEligibility("REYES", "02-01-2025");
            var check = new SinglePeriodParameter { MLUserName = ML, MLPassword = Password, PIN = "010000000001", AdmissionDate = "03-01-2025" };
            // 03-01-2025 is 28 days after 02-01-2025, inside 90 days, so the answer is YES.
            Assert.Equal("YES", _eClaims.CheckSinglePeriod(check));
            // 08-01-2025 is 181 days after 02-01-2025, so that admission no longer counts and the
            // answer is NO.
            check.AdmissionDate = "08-01-2025";
            Assert.Equal("NO", _eClaims.CheckSinglePeriod(check));
        }

        [Fact]
        public void CF2RowsComeBackForTheClaim()
        {
            string claim = NewClaim();
            // A successful save returns a non-empty result; compare the empty string an unknown
            // claim gets in the last test.
            Assert.NotEmpty(_eClaims.SaveCF2Doctors(new CF2Doctors { ClaimNumber = claim, DoctorAccreCode = "1101-0000001-1", DoctorLastName = "LUNA", DoctorFirstName = "JOSE", DateSigned = "12-05-2026" }));
            _eClaims.SaveCF2FinalDiagnosis(new CF2FinalDiagnosis { ClaimNumber = claim, FinalDiagnosis = "Dengue fever" });
            _eClaims.SaveCF2FinalICD(new CF2FinalICD { ClaimNumber = claim, FinalDiagnosis = "Dengue fever", ICDCode = "A91" });
            _eClaims.SaveCF2Procedures(new CF2Procedures { ClaimNumber = claim, Procedure = "Blood transfusion", SessionDate = "12-02-2026" });
            _eClaims.SaveCF2FinalRVS(new CF2FinalRVS { ClaimNumber = claim, RVSCode = "44950", Laterality = "N" });

            Assert.Equal("LUNA", Assert.Single(_eClaims.GetCF2Doctors(ML, Password, claim)).DoctorLastName);
            // GetClaimDoctors reads the same saved doctor row but gives a joined DoctorName. No
            // middle name was sent, and the expected value has no trailing space.
            Assert.Equal("LUNA, JOSE", Assert.Single(_eClaims.GetClaimDoctors(ML, Password, claim)).DoctorName);
            Assert.Equal("Dengue fever", Assert.Single(_eClaims.GetCF2FinalDiagnosis(ML, Password, claim)).FinalDiagnosis);
            Assert.Equal("A91", Assert.Single(_eClaims.GetCF2FinalICD(ML, Password, claim)).ICDCode);
            // The procedure is saved as Procedure but read back as SProcedure.
            Assert.Equal("Blood transfusion", Assert.Single(_eClaims.GetCF2Procedures(ML, Password, claim)).SProcedure);
            Assert.Equal("44950", Assert.Single(_eClaims.GetCF2FinalRVS(ML, Password, claim)).RVSCode);
        }

        [Fact]
        public void CF3RowsComeBackForTheClaim()
        {
            string claim = NewClaim();
            _eClaims.SaveCF3Criteria(new CF3Criteria { ClaimNumber = claim, CType = "A", Criteria = "Fever of 3 days" });
            _eClaims.SaveCF3ParticularsDRGMED(new CF3ParticularsDRGMED { ClaimNumber = claim, GenericName = "Paracetamol", Quantity = "10" });
            _eClaims.SaveCF3ParticularsXLSO(new CF3ParticularsXLSO { ClaimNumber = claim, DiagnosticType = "LABORATORY", DiagnosticName = "CBC" });

            Assert.Equal("Fever of 3 days", Assert.Single(_eClaims.GetCF3Criteria(ML, Password, claim)).Criteria);
            Assert.Equal("Paracetamol", Assert.Single(_eClaims.GetCF3ParticularsDRGMED(ML, Password, claim)).GenericName);
            Assert.Equal("CBC", Assert.Single(_eClaims.GetCF3ParticularsXLSO(ML, Password, claim)).DiagnosticName);
            // Course-ward rows are not saved by this test. They are read for the fixed claim
            // CN2026090001, and their order is asserted.
            Assert.Equal(new[] { "High fever, low platelet count", "Afebrile, platelets rising" },
                _eClaims.GetCF3CourseWard(ML, Password, "CN2026090001").Select(c => c.Findings));
        }

        [Fact]
        public void ReceiptRowsComeBackForTheClaim()
        {
            string claim = NewClaim();
            _eClaims.SavePHClaimReceiptHeader(new PHClaimReceiptHeader { ClaimNumber = claim, ReceiptNumber = "OR-1001", CompanyName = "Rizal Pharmacy", Total = 350m });
            _eClaims.SaveReceiptItems(new ReceiptItems { ClaimNumber = claim, ReceiptNumber = "OR-1001", Description = "Paracetamol", Quantity = 10m, UnitPrice = 35m, Amount = 350m });

            Assert.Equal("OR-1001", Assert.Single(_eClaims.GetPHClaimReceiptHeader(ML, Password, claim)).ReceiptNumber);
            var item = Assert.Single(_eClaims.GetPHClaimReceiptItems(ML, Password, claim));
            Assert.Equal("Paracetamol", item.Description);
            // Amount comes back as a string, so it is parsed before it is compared with the
            // decimal that was sent.
            Assert.Equal(350m, decimal.Parse(item.Amount));
        }

        [Fact]
        public void DocumentsComeBackForTheClaim()
        {
            string claim = NewClaim();
            _eClaims.SaveClaimSupportDocs(new ClaimSupportDocs { ClaimNumber = claim, DocumentType = "SOA", DocumentFileName = "soa.pdf" });
            _eClaims.UploadClaimSupportDocs(new UploadClaimSupportDocs { ClaimNumber = claim, FileName = "cf2.pdf", MemoStream = new byte[] { 37, 80, 68, 70 } });

            // Rows from both the save and the upload come back through one read, the save first.
            // The upload's FileName appears as DocumentFileName.
            Assert.Equal(new[] { "soa.pdf", "cf2.pdf" }, _eClaims.GetClaimSupportDocs(ML, Password, claim).Select(d => d.DocumentFileName));
        }

        [Fact]
        public void PHClaimAndDatesShowInTheClaimDetails()
        {
            string claim = NewClaim();
            Assert.NotEmpty(_eClaims.SavePHClaim(new PHClaim { ClaimNumber = claim, Disposition = "I", AdmissionDiagnosis = "Fever" }));
            // isSuccess is compared as the string "true", not as a bool.
            Assert.Equal("true", _eClaims.SaveAdmissionDischargeDate(new AdmissionDischargeDate { ClaimNo = claim, AdmissionDate = "12-02-2026", DischargeDate = "12-06-2026" }).isSuccess);

            var details = _eClaims.GetClaimDetails(ML, Password, claim);
            Assert.Equal("I", details.Disposition);
            Assert.Equal("Fever", details.AdmissionDiagnosis);
            Assert.Equal("12-06-2026", details.DischargeDate);
            // Disposition and diagnosis come from SavePHClaim, the discharge date from the date
            // save and the member name from the eligibility check, all merged into one claim.
            Assert.Equal("DELA CRUZ", details.MemberLastName);
        }

        [Fact]
        public void SearchesReturnOnlyTheMatchingClaims()
        {
            // An 8-character random uppercase name, so only the two claims made here can match the
            // name search.
            string patient = "P" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
            var first = _service.CheckEligibility(patient, "11-01-2026");
            var second = _service.CheckEligibility(patient, "11-20-2026");

            var byTracking = _eClaims.SearchPHClaim(new PHClaimParameter { MLUserName = ML, MLPassword = Password, TrackingNumber = first.TrackingNo });
            Assert.Equal(first.ClaimNumber, Assert.Single(byTracking).ClaimNumber);
            // The window 11-10-2026 to 11-30-2026 leaves out the admission of 11-01 and keeps the
            // one of 11-20, so only the second claim is found.
            var byName = _eClaims.SearchClaimsInquiry(new ClaimsInquiryParameter { MLUserName = ML, MLPassword = Password, PatientLastName = patient, DateFrom = "11-10-2026", DateTo = "11-30-2026" });
            Assert.Equal(second.ClaimNumber, Assert.Single(byName).ClaimNumber);
        }

        [Fact]
        public void UnknownClaimSavesNothingAndReadsNothing()
        {
            // An unknown claim makes the save return an empty string rather than throw, and the
            // read an empty list.
            Assert.Equal("", _eClaims.SaveCF2FinalDiagnosis(new CF2FinalDiagnosis { ClaimNumber = "CN-NEVER-MADE", FinalDiagnosis = "Fever" }));
            Assert.Empty(_eClaims.GetCF2FinalDiagnosis(ML, Password, "CN-NEVER-MADE"));
        }
    }
}
