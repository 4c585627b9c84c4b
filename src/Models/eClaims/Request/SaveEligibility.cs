/*
 * Holds an eligibility result together with the data that produced it, as one record. It has two
 * credential pairs, a hospital code, member and patient details, and result fields such as
 * TrackingNumber, ClaimNo, RemainingDays and Code. Every property is a string, so flags like IsOK
 * and IsNhts and counts like RemainingDays stay as text.
 */
namespace MinoFen.Models.eClaims.Request
{
    public class SaveEligibility
    {
        /// <summary>
        /// The Eligibility response spells several of these differently (TrackingNo, ClaimNumber,
        /// isNHTS, AsOF), so copying between the two needs an explicit mapping, not a match by
        /// name.
        /// </summary>
        public string IsOK { get; set; }
        public string PHUserName { get; set; }
        public string PHPassword { get; set; }
        public string MLUserName { get; set; }
        public string MLPassword { get; set; }
        public string HospitalCode { get; set; }
        public string PIN { get; set; }
        public string MLastName { get; set; }
        public string MFirstName { get; set; }
        public string MMiddleName { get; set; }
        public string MSuffix { get; set; }
        public string MBirthDate { get; set; }
        /// <summary>
        /// The address is one MailingAddress string, with no separate city, province or region
        /// fields as in CheckEligibility.
        /// </summary>
        public string MailingAddress { get; set; }
        public string ZipCode { get; set; }
        public string PatientIs { get; set; }
        public string AdmissionDate { get; set; }
        public string DischargeDate { get; set; }
        public string PLastName { get; set; }
        public string PFirstName { get; set; }
        public string PMiddleName { get; set; }
        public string PSuffix { get; set; }
        public string PBirthDate { get; set; }
        public string PGender { get; set; }
        public string MembershipType { get; set; }
        public string PEN { get; set; }
        public string EmployerName { get; set; }
        public string IsFinal { get; set; }
        public string TrackingNumber { get; set; }
        public string ClaimNo { get; set; }
        public string RemainingDays { get; set; }
        public string ASOF { get; set; }
        public string Code { get; set; }
        public string CodeDesc { get; set; }
        public string IsNhts { get; set; }
        public string With3Over6 { get; set; }
        public string With9Over12 { get; set; }
        public string MGender { get; set; }
    }
}
