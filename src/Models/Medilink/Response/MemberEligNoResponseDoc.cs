/*
 * Per-claim record of a returned code with its description and ErrorReason, identified by RecID
 * and stamped with DateCreated.
 */
namespace MinoFen.Models.Medilink.Response
{
    public class MemberEligNoResponseDoc
    {
        public string RecID { get; set; }
        public string ClaimNumber { get; set; }
        public string Code { get; set; }
        public string CodeDesc { get; set; }
        public string ErrorReason { get; set; }
        public string DateCreated { get; set; }
    }
}
