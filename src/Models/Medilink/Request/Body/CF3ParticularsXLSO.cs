/*
 * Request body for one diagnostic line on a claim, giving type, name, quantity and date;
 * Cf3ParticularsXLSOResponse has the same fields without credentials and RequestType.
 */
namespace MinoFen.Models.Medilink.Request.Body
{
    public class CF3ParticularsXLSO
    {
        public string MLUsername { get; set; }
        public string MLPassword { get; set; }
        public string ClaimNumber { get; set; }
        public string DiagnosticType { get; set; }
        public string DiagnosticName { get; set; }
        public string Quantity { get; set; }
        public string RequestType { get; set; }
        public string DiagnosticDate { get; set; }
    }
}
