/*
 * Takes a claim that the gateway holds as returned with deficiencies through resubmission. The
 * test reads the deficiencies, attaches and removes documents, resubmits the claim and then checks
 * the document count recorded for it. A second test shows that a new claim which was never
 * returned is refused.
 */
using System.Linq;
using MinoFen.Models.eClaims.Request.Body;
using MinoFen.Models.Medilink.Request.Body;
using Xunit;

namespace MinoFen.Tests
{
    [Collection("Service")]
    public class ResubmissionTests
    {
        private const string ML = ServiceFixture.MLUser, Password = ServiceFixture.MLPassword;
        private const string ReturnedClaim = "CN2026090001";
        private readonly ServiceFixture _service;
        private readonly IEClaims _eClaims;

        public ResubmissionTests(ServiceFixture service) { _service = service; _eClaims = service.EClaims; }

        [Fact]
        public void ReturnedClaimIsResubmittedWithItsDocuments()
        {
            Assert.Equal(new[] { "Unsigned claim form 2", "Missing statement of account" },
                _eClaims.ReturnedClaimDetail(ML, Password, ReturnedClaim).Select(d => d.Deficiency));

            _eClaims.UploadResubmitSupportDocs(new UploadClaimSupportDocs { ClaimNumber = ReturnedClaim, FileName = "cf2-signed.pdf", MemoStream = new byte[] { 1 } });
            _eClaims.SaveResubmitDocument(new SaveRequiredDocument { ClaimNumber = ReturnedClaim, DocumentType = "SOA", DocumentFileName = "soa.pdf" });
            _eClaims.SaveResubmitDocument(new SaveRequiredDocument { ClaimNumber = ReturnedClaim, DocumentType = "CF1", DocumentFileName = "cf1.pdf" });
            // Deleting CF1 answers "1" and leaves cf2-signed.pdf and soa.pdf, the two documents
            // that the count below expects.
            Assert.Equal("1", _eClaims.DeleteResubmitDocument(new DeleteRequiredDocument { ClaimNumber = ReturnedClaim, DocumentType = "CF1" }));
            Assert.Equal(new[] { "cf2-signed.pdf", "soa.pdf" }, _eClaims.GetResubmitClaimSupportDocs(ML, Password, ReturnedClaim).Select(d => d.DocumentFileName));

            // A non-empty answer means the resubmission was taken; "2" matches the documents left
            // after the deletion.
            Assert.NotEmpty(_eClaims.ReSubmitClaim(ML, Password, ReturnedClaim));
            var resubmitted = _eClaims.IsAlreadyResubmitted(ML, Password, ReturnedClaim);
            Assert.Equal(ReturnedClaim, resubmitted.ClaimNo);
            Assert.Equal("2", resubmitted.NoOfDocumentSubmitted);
        }

        [Fact]
        public void ClaimNotReturnedIsNotResubmitted()
        {
            // A claim made just now by an eligibility check was never returned, so ReSubmitClaim
            // answers with an empty string rather than a fault.
            Assert.Equal("", _eClaims.ReSubmitClaim(ML, Password, _service.CheckEligibility("REYES").ClaimNumber));
        }
    }
}
