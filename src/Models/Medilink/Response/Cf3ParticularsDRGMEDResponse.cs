/*
 * Returned drug line for a claim, with the same data fields as CF3ParticularsDRGMED but no
 * credentials, RequestType or RecID.
 */
namespace MinoFen.Models.Medilink.Response
{
    public class Cf3ParticularsDRGMEDResponse
    {
        public string ClaimNumber { get; set; }
        public string PurchaseDate { get; set; }
        public string DrugCode { get; set; }
        public string PNDFCode { get; set; }
        public string GenericName { get; set; }
        public string BrandName { get; set; }
        public string Preparation { get; set; }
        public string Quantity { get; set; }
    }
}
