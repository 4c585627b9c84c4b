/*
 * Query parameters for a claims inquiry: RequestType, patient names, claim identifiers, a DateFrom
 * to DateTo range and a status, all strings, plus inherited credentials.
 */
using System;

namespace MinoFen.Models.Medilink.Request.Uri
{
    public class ClaimsInquiryParameter : RequestModelBase
    {
        public string RequestType { get; set; }
        public string PatientFirstName { get; set; }
        public string PatientLastName { get; set; }
        public string TrackingNumber { get; set; }
        public string MemberPIN { get; set; }
        public string ClaimSeriesLhio { get; set; }
        public string VoucherNo { get; set; }
        public string ReceiptTicketNo { get; set; }
        /// <summary>
        /// Both range bounds are unparsed strings, so their format is whatever the caller writes.
        /// </summary>
        public string DateFrom { get; set; }
        public string DateTo { get; set; }
        public string ClaimStatus { get; set; }
    }
}
