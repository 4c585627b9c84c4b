/*
 * Doctor row for a claim with one combined DoctorName, unlike the separate name parts in
 * Cf2DoctorsResponse.
 */
namespace MinoFen.Models.Medilink.Response
{
    public class ClaimDoctor
    {
        public string DoctorName { get; set; }
        public string DoctorAccreCode { get; set; }
        public string DateSigned { get; set; }
        public string WithCoPay { get; set; }
        public string DoctorCoPay { get; set; }
    }
}
