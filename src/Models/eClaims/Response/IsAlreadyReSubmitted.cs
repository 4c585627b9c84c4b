/*
 * Resubmission record for one claim. NoOfDocumentSubmitted is text, so parse it before counting.
 */
namespace MinoFen.Models.eClaims.Response
{
    public class IsAlreadyReSubmitted
    {
        public string ClaimNo { get; set; }
        public string NoOfDocumentSubmitted { get; set; }
        public string ReSubmitBy { get; set; }
        public string DateResubmit { get; set; }
        public string Remarks { get; set; }
    }
}
