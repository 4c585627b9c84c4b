/*
 * Carries one support file for a claim. MemoStream is a byte array, so the whole file is held in
 * memory.
 */
namespace MinoFen.Models.Medilink.Request.Body
{
    public class UploadClaimSupportDocs
    {
        public byte[] MemoStream { get; set; }
        public string FileName { get; set; }
        public string ClaimNumber { get; set; }
        public string MLUserName { get; set; }
        public string MLPassword { get; set; }
    }
}
