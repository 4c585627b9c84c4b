/*
 * Same shape as CF2FinalICD, but with RVSCode, RelatedProcedure, OperationDate and Laterality in
 * place of ICDCode; every field, the date included, is a string.
 */
namespace MinoFen.Models.Medilink.Request.Body
{
    public class CF2FinalRVS
    {
        public string ClaimNumber { get; set; }
        public string FinalDiagnosis { get; set; }
        public string RVSCode { get; set; }
        public string RelatedProcedure { get; set; }
        public string OperationDate { get; set; }
        public string Laterality { get; set; }
        public string RequestType { get; set; }
        public string MLUsername { get; set; }
        public string MLPassword { get; set; }
    }
}
