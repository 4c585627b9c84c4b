/*
 * Gathers credentials plus member, patient, admission and employer details as input to an
 * eligibility check. From PIN to IsFinal it matches SubmitToEClaims field for field, but it has no
 * CF2, CF3 or PH_Claim fields.
 */
namespace MinoFen.Models.eClaims.Request
{
    public class CheckEligibility
    {
        public string MLUsername { get; set; }
        public string MLPassword { get; set; }
        public string PIN { get; set; }
        public string MLastName { get; set; }
        public string MFirstName { get; set; }
        public string MMiddleName { get; set; }
        public string MSuffix { get; set; }
        public string MBirthDate { get; set; }
        public string MGender { get; set; }
        public string Address { get; set; }
        public string CityMunicipal { get; set; }
        public string Province { get; set; }
        public string Region { get; set; }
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
        /// <summary>
        /// RVS and the two totals are int here, so they read 0 when unset and cannot hold
        /// fractions. Filling them from the string versions in SubmitToEClaims needs parsing.
        /// </summary>
        public int RVS { get; set; }
        public int TotalAmountActual { get; set; }
        public int TotalAmountClaimed { get; set; }
        public string IsFinal { get; set; }
    }
}
