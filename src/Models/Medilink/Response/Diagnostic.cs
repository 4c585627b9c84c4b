/*
 * Lookup pair of a diagnostic type and its description.
 */
namespace MinoFen.Models.Medilink.Response
{
    public class Diagnostic
    {
        public string DiagnosticType { get; set; }
        public string DiagnosticDesc { get; set; }
    }
}
