/*
 * Stored final diagnosis with its ICDCode, mirroring the data fields of CF2FinalICD plus RecID and
 * DateCreated.
 */
namespace MinoFen.Models.Medilink.Response
{
    public class Cf2FinalICDResponse
    {
        public string RecID { get; set; }
        public string ClaimNumber { get; set; }
        public string FinalDiagnosis { get; set; }
        public string ICDCode { get; set; }
        public string DateCreated { get; set; }
    }
}
