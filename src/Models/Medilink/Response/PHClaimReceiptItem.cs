/*
 * Receipt line for a claim with RecID, receipt number, description, quantity, unit price and
 * amount, with the numbers held as strings.
 */
namespace MinoFen.Models.Medilink.Response
{
    public class PHClaimReceiptItem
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
