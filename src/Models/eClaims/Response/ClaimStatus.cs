/*
 * Models a claim-status reply as five lists, one per outcome kind. Each element type has its own
 * Status string plus fields for that outcome, such as a denial reason, a processing stage, or
 * voucher and check data.
 */
using System.Collections.Generic;

namespace MinoFen.Models.eClaims.Response
{
    /// <summary>
    /// ClaimDenied and ClaimSeriesNotFound have the same two fields but are distinct types, so one
    /// cannot be used where the other is expected.
    /// </summary>
    public class ClaimDenied
    {
        public string Status { get; set; }
        public string Reason { get; set; }
    }
    public class ClaimInProcess
    {
        public string Status { get; set; }
        public string Stage { get; set; }
        public string Date { get; set; }
    }
    public class ClaimReturn
    {
        public string Status { get; set; }
        public string Deficiency { get; set; }
        public string Requirement { get; set; }
    }
    public class ClaimSeriesNotFound
    {
        public string Status { get; set; }
        public string Reason { get; set; }
    }
    /// <summary>
    /// All five lists default to null, and nothing here limits how many are filled at once. Test
    /// each for null rather than assume exactly one is set.
    /// </summary>
    public class ClaimStatus
    {
        public List<ClaimInProcess> ClaimInProcess { get; set; }
        public List<ClaimReturn> ClaimReturn { get; set; }
        public List<ClaimDenied> ClaimDenied { get; set; }
        public List<ClaimVoucher> ClaimVoucher { get; set; }
        public List<ClaimSeriesNotFound> ClaimSeriesNotFound { get; set; }
    }
    public class ClaimVoucher
    {
        public string Status { get; set; }
        public string VoucherNo { get; set; }
        public string VoucherDate { get; set; }
        public string CheckNo { get; set; }
        public string CheckDate { get; set; }
        public string CheckAmount { get; set; }
        public string ClaimAmount { get; set; }
        public string ClaimPayeeName { get; set; }
        public string TotalClaimAmountPaid { get; set; }
    }
}
