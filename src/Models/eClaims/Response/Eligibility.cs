/*
 * Reply to an eligibility check. It echoes patient, member and employer details and adds result
 * fields such as IsOK, ClaimNumber, TrackingNo and RemainingDays. Every value is a string, so
 * flags and counts need parsing before use.
 */
namespace MinoFen.Models.eClaims.Response
{
    public class Eligibility
    {
        public string IsOK { get; set; }
        public string ClaimNumber { get; set; }
        /// <summary>
        /// Casing here differs from SaveEligibility (isNHTS vs IsNhts, AsOF vs ASOF, PBirthdate vs
        /// PBirthDate), which matters for any case-sensitive copy.
        /// </summary>
        public string isNHTS { get; set; }
        public string With3Over6 { get; set; }
        public string With9Over12 { get; set; }
        public string TrackingNo { get; set; }
        public string RemainingDays { get; set; }
        public string AsOF { get; set; }
        public string MemberCategoryID { get; set; }
        /// <summary>
        /// MemberCatergoryDesc must be used exactly as spelled here.
        /// </summary>
        public string MemberCatergoryDesc { get; set; }
        public string PatientIs { get; set; }
        public string PLastName { get; set; }
        public string PFirstName { get; set; }
        public string PMiddleName { get; set; }
        public string PSuffix { get; set; }
        public string PBirthdate { get; set; }
        public string AdmissionDate { get; set; }
        public string DischargeDate { get; set; }
        public string PIN { get; set; }
        public string MemberType { get; set; }
        public string MLastName { get; set; }
        public string MFirstName { get; set; }
        public string MMiddleName { get; set; }
        public string MSuffix { get; set; }
        public string MBirthdate { get; set; }
        public string PEN { get; set; }
        public string EmployerName { get; set; }
        public string DocuCode { get; set; }
        public string DocuName { get; set; }
        public string Remarks { get; set; }
    }
}
