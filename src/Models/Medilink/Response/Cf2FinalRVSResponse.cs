/*
 * Stored final diagnosis with RVS details, holding the data fields of CF2FinalRVS plus RecID and
 * DateCreated; OperationDate and DateCreated are strings, not DateTime.
 */
namespace MinoFen.Models.Medilink.Response
{
    public class Cf2FinalRVSResponse
    {
        public string RecID { get; set; }
        public string ClaimNumber { get; set; }
        public string FinalDiagnosis { get; set; }
        public string RVSCode { get; set; }
        public string RelatedProcedure { get; set; }
        public string OperationDate { get; set; }
        public string Laterality { get; set; }
        public string DateCreated { get; set; }
    }
}
