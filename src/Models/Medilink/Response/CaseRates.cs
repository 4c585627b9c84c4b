/*
 * Case rate code, description and amount, with the amount held as a string.
 */
namespace MinoFen.Models.Medilink.Response
{
    public class CaseRates
    {
        public string CaseRateCode { get; set; }
        public string CaseRateDesc { get; set; }
        public string CaseRateAmount { get; set; }
    }
}
