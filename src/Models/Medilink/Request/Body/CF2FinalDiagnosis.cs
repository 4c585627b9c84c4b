/*
 * Request body sending one final diagnosis text for a claim, with RequestType and its own
 * credential fields.
 */
namespace MinoFen.Models.Medilink.Request.Body
{
    public class CF2FinalDiagnosis
    {
        public string ClaimNumber { get; set; }
        public string FinalDiagnosis { get; set; }
        public string RequestType { get; set; }
        public string MLUsername { get; set; }
        public string MLPassword { get; set; }
    }
}
