/*
 * Hospital identity as three strings: name, accreditation code and PMCCNo.
 */
namespace MinoFen.Models.eClaims.Response
{
    public class Hospital
    {
        public string HospitalName { get; set; }
        public string AccreditationCode { get; set; }
        public string PMCCNo { get; set; }
    }
}
