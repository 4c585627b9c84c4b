/*
 * Gives three unlinked shapes for voucher data. VoucherClaim and VoucherPayee share the payee
 * fields and fee breakdown from PayeeType through NetAmount. VoucherClaim adds patient and claim
 * dates, VoucherPayee adds check details, and VoucherHeader holds the voucher number, date, total
 * and claim count.
 */
namespace MinoFen.Models.eClaims.Response
{
    public class VoucherClaim
    {
        public string ClaimSeriesLhio { get; set; }
        public string PIN { get; set; }
        public string PatientLastName { get; set; }
        public string PatientFirstName { get; set; }
        public string PatientMiddleName { get; set; }
        public string PatientSuffix { get; set; }
        public string AdmissionDate { get; set; }
        public string DischargeDate { get; set; }
        public string ClaimDateReceive { get; set; }
        public string ClaimDateRefile { get; set; }
        public string IsAdjustment { get; set; }
        public string PayeeType { get; set; }
        public string PayeeCode { get; set; }
        public string PayeeName { get; set; }
        /// <summary>
        /// Every amount is a string, so comparing the fee columns with GrossAmount, or GrossAmount
        /// and TaxAmount with NetAmount, needs parsing first. Nothing here enforces any relation
        /// between them.
        /// </summary>
        public string RMBD { get; set; }
        public string DRUGS { get; set; }
        public string XRAY { get; set; }
        public string OPRM { get; set; }
        public string SPFee { get; set; }
        public string GPFee { get; set; }
        public string SURFee { get; set; }
        public string ANESFee { get; set; }
        public string GrossAmount { get; set; }
        public string TaxAmount { get; set; }
        public string NetAmount { get; set; }
    }

    /// <summary>
    /// The header holds no list of claims or payees, so NumberofClaims is a separate text value,
    /// not counted from a collection.
    /// </summary>
    public class VoucherHeader
    {
        public string VoucherNo { get; set; }
        public string VoucherDate { get; set; }
        public string TotalAmount { get; set; }
        public string NumberofClaims { get; set; }
    }
    public class VoucherPayee
    {
        public string PayeeType { get; set; }
        public string PayeeCode { get; set; }
        public string PayeeName { get; set; }
        public string RMBD { get; set; }
        public string DRUGS { get; set; }
        public string XRAY { get; set; }
        public string OPRM { get; set; }
        public string SPFee { get; set; }
        public string GPFee { get; set; }
        public string SURFee { get; set; }
        public string ANESFee { get; set; }
        public string GrossAmount { get; set; }
        public string TaxAmount { get; set; }
        public string NetAmount { get; set; }
        /// <summary>
        /// Check number and date appear only on this payee shape, not on VoucherClaim.
        /// </summary>
        public string CheckNo { get; set; }
        public string CheckDate { get; set; }
    }
}
