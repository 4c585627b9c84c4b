/*
 * Request body attaching one document to a claim by type and file name; ClaimSupportDoc holds the
 * same claim fields plus DocumentURL and DocumentURLView.
 */
namespace MinoFen.Models.Medilink.Request.Body
{
    public class ClaimSupportDocs
    {
        public string MLUsername { get; set; }
        public string MLPassword { get; set; }
        public string ClaimNumber { get; set; }
        public string DocumentType { get; set; }
        public string DocumentFileName { get; set; }
        public string RequestType { get; set; }
    }
}
