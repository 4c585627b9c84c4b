/*
 * Header of one receipt, linked to a claim by ClaimNumber, with the login pair alongside.
 */
namespace MinoFen.Models.Medilink.Request.Body
{
    public class PHClaimReceiptHeader
    {
        public string ClaimNumber { get; set; }
        public string CompanyName { get; set; }
        public string CompanyTIN { get; set; }
        public string BIRPermitNumber { get; set; }
        public string ReceiptNumber { get; set; }
        public string ReceiptDate { get; set; }
        /// <summary>
        /// The three money values are decimal, so an unset one reads 0 rather than null, and
        /// nothing here makes Total equal VATExemptSale plus VAT.
        /// </summary>
        public decimal VATExemptSale { get; set; }
        public decimal VAT { get; set; }
        public decimal Total { get; set; }
        public string RequestType { get; set; }
        public string MLUsername { get; set; }
        public string MLPassword { get; set; }
    }
}
