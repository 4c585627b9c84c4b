/*
 * Holds a transmittal receipt header plus a list of PHClaimSeriesNoDetails entries, one per claim.
 * TotalClaims is a string that nothing ties to the list's count, and the list is null until
 * assigned.
 */
using System.Collections.Generic;

namespace MinoFen.Models.eClaims.Response
{
    public class PHClaimSeriesNo
    {
        public string ReceiptTicketNumber { get; set; }
        public string HospitalCode { get; set; }
        public string HospitalTransmittalNo { get; set; }
        public string TotalClaims { get; set; }
        public string ReceivedDate { get; set; }
        public string XML { get; set; }
        public List<PHClaimSeriesNoDetails> PHClaimDetails { get; set; }
    }

    public class PHClaimSeriesNoDetails
    {
        public string ClaimNumber { get; set; }
        public string PatientLastName { get; set; }
        public string PatientFirstName { get; set; }
        public string PatientMiddleName { get; set; }
        public string PatientSuffix { get; set; }
        public string AdmissionDate { get; set; }
        public string DischargeDate { get; set; }
        /// <summary>
        /// A property of the same name appears on VoucherClaim.
        /// </summary>
        public string ClaimSeriesLhio { get; set; }
    }
}
