/*
 * Returned diagnostic line for a claim: type, name, quantity and date, all as strings.
 */
namespace MinoFen.Models.Medilink.Response
{
    public class Cf3ParticularsXLSOResponse
    {
        public string ClaimNumber { get; set; }
        public string DiagnosticType { get; set; }
        public string DiagnosticName { get; set; }
        public string Quantity { get; set; }
        public string DiagnosticDate { get; set; }
    }
}
