/*
 * Request body naming one doctor on a claim, with credentials, the signing date, co-pay fields and
 * RequestType, all as strings.
 */
namespace MinoFen.Models.Medilink.Request.Body
{
    public class CF2Doctors
    {
        /// <summary>
        /// Declares its own MLUsername and MLPassword instead of inheriting RequestModelBase, which
        /// spells the name MLUserName.
        /// </summary>
        public string MLUsername { get; set; }
        public string MLPassword { get; set; }
        public string ClaimNumber { get; set; }
        public string DoctorAccreCode { get; set; }
        public string DoctorLastName { get; set; }
        public string DoctorFirstName { get; set; }
        public string DoctorMiddleName { get; set; }
        public string DoctorSuffix { get; set; }
        public string DateSigned { get; set; }
        public string WithCoPay { get; set; }
        public string DoctorCoPay { get; set; }
        public string RequestType { get; set; }
    }
}
