/*
 * One result row of a claims inquiry, combining patient and member names, claim identifiers,
 * admission and discharge dates, membership and claim type, status and SOAAmount, all as strings.
 */
namespace MinoFen.Models.Medilink.Response
{
    public class ClaimsInquiry
    {
        public string PatientFirstName { get; set; }
        public string PatientLastName { get; set; }
        public string PatientMiddleName { get; set; }
        public string PatientSuffix { get; set; }
        public string PatientBirthdate { get; set; }
        public string PatientGender { get; set; }
        /// <summary>
        /// TrackingNumber, MemberPIN, ClaimSeriesLhio, VoucherNo and ReceiptTicketNo share their
        /// names with ClaimsInquiryParameter fields; DateFrom and DateTo have no counterpart here.
        /// </summary>
        public string TrackingNumber { get; set; }
        public string MemberPIN { get; set; }
        public string ClaimSeriesLhio { get; set; }
        public string VoucherNo { get; set; }
        public string ReceiptTicketNo { get; set; }
        public string ClaimNumber { get; set; }
        public string HospitalCode { get; set; }
        public string HospitalTransmittalNo { get; set; }
        public string MemberLastName { get; set; }
        public string MemberFirstName { get; set; }
        public string MemberMiddleName { get; set; }
        public string MemberSuffix { get; set; }
        public string MemberBirthDate { get; set; }
        public string AdmissionDate { get; set; }
        public string DischargeDate { get; set; }
        public string MemberShipType { get; set; }
        public string PhilHealthClaimType { get; set; }
        public string ClaimStatus { get; set; }
        /// <summary>
        /// LastDateUpdated and OkToSubmit match the fields of the same name in ClaimDetails.
        /// </summary>
        public string LastDateUpdated { get; set; }
        public string OkToSubmit { get; set; }
        public string SOAAmount { get; set; }
    }
}
