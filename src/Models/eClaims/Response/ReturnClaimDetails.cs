/*
 * Has the same two fields as ClaimReturn, without its Status, as a separate type.
 */
namespace MinoFen.Models.eClaims.Response
{
    public class ReturnClaimDetails
    {
        public string Deficiency { get; set; }
        public string Requirement { get; set; }
    }
}
