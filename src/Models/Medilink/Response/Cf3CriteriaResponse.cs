/*
 * Stored criteria entry for a claim, with the data fields of CF3Criteria plus RecID and
 * DateCreated.
 */
namespace MinoFen.Models.Medilink.Response
{
    public class Cf3CriteriaResponse
    {
        public string RecID { get; set; }
        public string ClaimNumber { get; set; }
        public string CType { get; set; }
        public string Criteria { get; set; }
        public string DateCreated { get; set; }
    }
}
