/*
 * Request body sending one criteria entry, tagged by CType, for a claim; Cf3CriteriaResponse holds
 * these with RecID and DateCreated.
 */
namespace MinoFen.Models.Medilink.Request.Body
{
    public class CF3Criteria
    {
        public string ClaimNumber { get; set; }
        public string CType { get; set; }
        public string Criteria { get; set; }
        public string RequestType { get; set; }
        public string MLUsername { get; set; }
        public string MLPassword { get; set; }
    }
}
