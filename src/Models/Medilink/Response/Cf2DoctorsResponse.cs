/*
 * Returned doctor row for a claim, matching CF2Doctors field for field but without credentials and
 * RequestType; ClaimDoctor instead holds one combined DoctorName.
 */
namespace MinoFen.Models.Medilink.Response
{
    public class Cf2DoctorsResponse
    {
        public string ClaimNumber { get; set; }
        public string DoctorAccreCode { get; set; }
        public string DoctorLastName { get; set; }
        public string DoctorFirstName { get; set; }
        public string DoctorMiddleName { get; set; }
        public string DoctorSuffix { get; set; }
        public string DateSigned { get; set; }
        public string WithCoPay { get; set; }
        public string DoctorCoPay { get; set; }
    }
}
