/*
 * Identifies a claim's document like DeleteRequiredDocument, plus a file name. Only the name is
 * carried, not the file's content.
 */
namespace MinoFen.Models.eClaims.Request.Body
{
    public class SaveRequiredDocument : RequestModelBase
    {
        public string ClaimNumber { get; set; }
        public string DocumentType { get; set; }
        public string DocumentFileName { get; set; }
    }
}
