/*
 * Lookup row pairing a ZBenefitCode with a tranche value and its description.
 */
namespace MinoFen.Models.Medilink.Response
{
    public class BenefitCode
    {
        public string ZBenefitCode { get; set; }
        public string Tranche { get; set; }
        public string TrancheDesc { get; set; }
    }
}
