/*
 * Request body for one receipt line on a claim; Quantity, UnitPrice and Amount are decimals, and
 * Amount is sent as set, since nothing here derives it from the other two.
 */
namespace MinoFen.Models.Medilink.Request.Body
{
    public class ReceiptItems
    {
        public string ClaimNumber { get; set; }
        public string ReceiptNumber { get; set; }
        public string Description { get; set; }
        public decimal Quantity { get; set; }
        public decimal UnitPrice { get; set; }
        public decimal Amount { get; set; }
        public string RequestType { get; set; }
        public string MLUsername { get; set; }
        public string MLPassword { get; set; }
    }
}
