/*
 * Stored receipt line with RecID, with the same fields as PHClaimReceiptItem; Quantity, UnitPrice
 * and Amount are strings, unlike the decimals in ReceiptItems.
 */
namespace MinoFen.Models.Medilink.Response
{
    public class ClaimReceiptHeader
    {
        public string RecID { get; set; }
        public string ClaimNumber { get; set; }
        public string ReceiptNumber { get; set; }
        public string Description { get; set; }
        public string Quantity { get; set; }
        public string UnitPrice { get; set; }
        public string Amount { get; set; }
    }
}
