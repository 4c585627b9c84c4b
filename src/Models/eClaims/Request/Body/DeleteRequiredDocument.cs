/*
 * Identifies one document of a claim by claim number and type, with the login pair coming from
 * RequestModelBase.
 */
namespace MinoFen.Models.eClaims.Request.Body
{
    public class DeleteRequiredDocument : RequestModelBase
    {
        public string ClaimNumber { get; set; }
        public string DocumentType { get; set; }
    }
}
