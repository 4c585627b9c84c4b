/*
 * Exercises claim submission from start to finish. An eligibility check through the fixture
 * creates each claim, and ReadyClaim saves the forms it needs. Submission then wraps the claim
 * numbers with the PH login and a transmittal number from the service. Tests follow the returned
 * ticket to the claim series and their status, check the string answers for refused submissions,
 * and read voucher data. Each test that submits makes its own fresh claims, so no claim is shared
 * between tests.
 */
using System.Collections.Generic;
using System.Linq;
using MinoFen.Models.eClaims.Request;
using MinoFen.Models.Medilink.Request.Body;
using Xunit;

namespace MinoFen.Tests
{
    [Collection("Service")]
    public class SubmissionTests
    {
        private const string ML = ServiceFixture.MLUser, Password = ServiceFixture.MLPassword;
        private readonly ServiceFixture _service;
        private readonly IEClaims _eClaims;

        public SubmissionTests(ServiceFixture service) { _service = service; _eClaims = service.EClaims; }

        /// <summary>
        /// This saves the claim record, one doctor and a final diagnosis, which clears every part
        /// that SaveIsClaimReady lists as missing in the first test below.
        /// </summary>
        private string ReadyClaim()
        {
            string claim = _service.CheckEligibility("REYES").ClaimNumber;
            _eClaims.SavePHClaim(new PHClaim { ClaimNumber = claim, Disposition = "I" });
            _eClaims.SaveCF2Doctors(new CF2Doctors { ClaimNumber = claim, DoctorAccreCode = "1101-0000001-1", DoctorLastName = "LUNA" });
            _eClaims.SaveCF2FinalDiagnosis(new CF2FinalDiagnosis { ClaimNumber = claim, FinalDiagnosis = "Dengue fever" });
            return claim;
        }

        /// <summary>
        /// TotalClaims is the number of claim numbers passed, as a string, and each call asks the
        /// service for a transmittal number.
        /// </summary>
        private SubmitClaimsV2 Submission(params string[] claims) => new SubmitClaimsV2
        {
            Username = ServiceFixture.PHUser, Password = ServiceFixture.PHPassword, ClaimNumber = new List<string>(claims),
            TransmittalNo = _eClaims.GetTransmittalNo(ML, Password, "PH"), TotalClaims = claims.Length.ToString()
        };

        [Fact]
        public void ClaimIsReadyOnceItsFormsAreSaved()
        {
            string claim = _service.CheckEligibility("REYES").ClaimNumber;
            _eClaims.SavePHClaim(new PHClaim { ClaimNumber = claim });
            // With only the claim record saved, the readiness check names the two missing parts in
            // this order; saving the doctor and the diagnosis then empties the list.
            Assert.Equal(new[] { "CF2 doctor", "CF2 final diagnosis" }, _eClaims.SaveIsClaimReady(ML, Password, claim));
            _eClaims.SaveCF2Doctors(new CF2Doctors { ClaimNumber = claim, DoctorLastName = "LUNA" });
            _eClaims.SaveCF2FinalDiagnosis(new CF2FinalDiagnosis { ClaimNumber = claim, FinalDiagnosis = "Dengue fever" });
            Assert.Empty(_eClaims.SaveIsClaimReady(ML, Password, claim));
        }

        [Fact]
        public void SubmittedClaimsAreListedUnderTheirTicketAndInProcess()
        {
            string first = ReadyClaim(), second = ReadyClaim();
            // The returned receipt ticket is the key for finding the claim series.
            string ticket = _eClaims.SubmitClaimV2(Submission(first, second));

            var series = _eClaims.GetPHClaimsSeriesNo(ML, Password, ticket);
            Assert.Equal(ticket, series.ReceiptTicketNumber);
            // The series lists the claims in the order they were submitted.
            Assert.Equal(new[] { first, second }, series.PHClaimDetails.Select(d => d.ClaimNumber));
            // Status is looked up by the series number of the first claim, not by its claim
            // number.
            var status = _eClaims.GetClaimStatus(ML, Password, series.PHClaimDetails[0].ClaimSeriesLhio);
            Assert.Equal("IN PROCESS", Assert.Single(status.ClaimInProcess).Status);
        }

        [Fact]
        public void SubmitClaimV1GivesATicket()
        {
            string claim = ReadyClaim();
            string ticket = _eClaims.SubmitClaimV1(Submission(claim));
            Assert.Equal(claim, Assert.Single(_eClaims.GetPHClaimsSeriesNo(ML, Password, ticket).PHClaimDetails).ClaimNumber);
        }

        [Fact]
        public void SubmissionIsRefusedForAWrongLoginOrAClaimNotReady()
        {
            var wrongLogin = Submission(ReadyClaim());
            wrongLogin.Password = "wrong";
            // The claim is ready, so only the changed password can cause "Unauthorized". Refusals
            // come back as strings, not faults.
            Assert.Equal("Unauthorized", _eClaims.SubmitClaimV2(wrongLogin));
            // Here the login is right, but the claim has no forms saved, so the answer is "Bad
            // Request".
            Assert.Equal("Bad Request", _eClaims.SubmitClaimV2(Submission(_service.CheckEligibility("REYES").ClaimNumber)));
        }

        [Fact]
        public void UnknownSeriesGivesItsNotFoundRow()
        {
            // An unknown series gives one row in ClaimSeriesNotFound, and ClaimInProcess stays
            // null rather than empty.
            var status = _eClaims.GetClaimStatus(ML, Password, "S-NEVER-GIVEN");
            Assert.Equal("NOT FOUND", Assert.Single(status.ClaimSeriesNotFound).Status);
            Assert.Null(status.ClaimInProcess);
        }

        [Fact]
        public void SubmitToEclaimsAnswersWithTrackingNumberAndPatient()
        {
            var answer = _eClaims.SubmitToEclaims(new SubmitToEClaims
            {
                PIN = "010000000001", MLastName = "DELA CRUZ", MFirstName = "JUAN", MBirthDate = "01-15-1980",
                PatientIs = "D", PLastName = "DELA CRUZ", PFirstName = "ANA", AdmissionDate = "12-03-2026", DischargeDate = "12-05-2026"
            });
            Assert.Equal("YES", answer.isOK);
            Assert.False(string.IsNullOrEmpty(answer.TrackingNumber));
            Assert.Equal("DELA CRUZ, ANA", answer.PatientName);
            // The availment date is the admission date read month-day-year: "12-03-2026" becomes 3
            // December 2026.
            Assert.Equal(new System.DateTime(2026, 12, 3), answer.AvailmentDate);
        }

        [Fact]
        public void VoucherHeaderClaimsAndPayeesComeBack()
        {
            // The same voucher number feeds the header, claim and payee lookups, and each gives
            // exactly one row.
            Assert.Equal("16000", Assert.Single(_eClaims.GetVoucherHeader(ML, Password, "V2026110001")).TotalAmount);
            Assert.Equal("S2026100001", Assert.Single(_eClaims.GetVoucherClaim(ML, Password, "V2026110001")).ClaimSeriesLhio);
            Assert.Equal("0012345", Assert.Single(_eClaims.GetVoucherPayee(ML, Password, "V2026110001")).CheckNo);
        }
    }
}
