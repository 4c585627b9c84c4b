/*
 * RVS lookup row: code, description and rate, plus a CaseRate value, all as strings.
 */
namespace MinoFen.Models.Medilink.Response
{
    public class RVS
    {
        public string CaseRate { get; set; }
        public string RVSCode { get; set; }
        public string RVSDesc { get; set; }
        public string RVSRate { get; set; }
    }
}
