/*
 * Claim summary holding identifiers, patient names, admission and discharge dates and MemberPIN;
 * TrackingNumber, MemberPIN and the patient names match the fields of PHClaimParameter.
 */
namespace MinoFen.Models.Medilink.Response
{
    public class PHClaimResponse
    {
        public string ClaimNumber { get; set; }
        public string TrackingNumber { get; set; }
        public string HospitalCode { get; set; }
        public string PatientLastName { get; set; }
        public string PatientFirstName { get; set; }
        public string AdmissionDate { get; set; }
        public string DischargeDate { get; set; }
        public string MemberPIN { get; set; }
    }
}
