/*
 * Request body recording one procedure and its session date for a claim; Cf2ProceduresResponse
 * returns the procedure as SProcedure instead.
 */
namespace MinoFen.Models.Medilink.Request.Body
{
    public class CF2Procedures
    {
        public string ClaimNumber { get; set; }
        public string Procedure { get; set; }
        public string SessionDate { get; set; }
        public string RequestType { get; set; }
        public string MLUsername { get; set; }
        public string MLPassword { get; set; }
    }
}
