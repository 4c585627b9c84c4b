/*
 * Request body for one drug line on a claim: purchase date, DrugCode and PNDFCode, generic and
 * brand names, preparation and quantity, with credentials and RequestType.
 */
using MinoFen.Models.Medilink.Request.Body;
using MinoFen.Models.Medilink.Response;

namespace MinoFen.Models.Medilink.Request.Body
{
    public class CF3ParticularsDRGMED
    {
        public string MLUsername { get; set; }
        public string MLPassword { get; set; }
        public string ClaimNumber { get; set; }
        public string PurchaseDate { get; set; }
        public string DrugCode { get; set; }
        public string PNDFCode { get; set; }
        public string GenericName { get; set; }
        public string BrandName { get; set; }
        public string Preparation { get; set; }
        /// <summary>
        /// Quantity is a string here, unlike the decimal Quantity in ReceiptItems.
        /// </summary>
        public string Quantity { get; set; }
        public string RequestType { get; set; }
    }
}
