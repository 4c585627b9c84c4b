/*
 * Returned procedure row for a claim; the procedure text comes in SProcedure, not Procedure.
 */
namespace MinoFen.Models.Medilink.Response
{
    public class Cf2ProceduresResponse
    {
        public string ClaimNumber { get; set; }
        public string SProcedure { get; set; }
        public string SessionDate { get; set; }
    }
}
