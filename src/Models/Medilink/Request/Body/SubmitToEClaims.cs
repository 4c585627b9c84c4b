/*
 * Collects identity, address, admission period, employer and claim totals for one submission as
 * strings. The M-prefixed and P-prefixed groups repeat the same name, suffix, birth date and
 * gender layout.
 */
namespace MinoFen.Models.Medilink.Request.Body
{
    public class SubmitToEClaims
    {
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
        /// In CheckEligibility, RVS and both totals are int. Here they are strings, so they can be
        /// null or hold any text.
        /// </summary>
        public string RVS { get; set; }
        public string TotalAmountActual { get; set; }
        public string TotalAmountClaimed { get; set; }
        public string IsFinal { get; set; }
        /// <summary>
        /// The CF2 and CF3 fields and PH_Claim are one string each, so any structure they carry has
        /// to be encoded in that text.
        /// </summary>
        public string CF2FinalDiagnosis { get; set; }
        public string CF2Procedures { get; set; }
        public string CF2FinalRVS { get; set; }
        public string CF2Doctors { get; set; }
        public string CF3Criteria { get; set; }
        public string PH_Claim { get; set; }
    }
}
