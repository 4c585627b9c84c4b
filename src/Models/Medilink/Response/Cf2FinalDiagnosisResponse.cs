/*
 * Stored final diagnosis for a claim, with the same data fields as CF2FinalDiagnosis plus RecID
 * and DateCreated.
 */
namespace MinoFen.Models.Medilink.Response
{
    public class Cf2FinalDiagnosisResponse
    {
        public string RecID { get; set; }
        public string ClaimNumber { get; set; }
        public string FinalDiagnosis { get; set; }
        public string DateCreated { get; set; }
    }
}
