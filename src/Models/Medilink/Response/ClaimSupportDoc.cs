/*
 * One supporting document for a claim: its type, its file name and two URLs, DocumentURL and
 * DocumentURLView, all as strings.
 */
using Newtonsoft.Json;

namespace MinoFen.Models.Medilink.Response
{
    public class ClaimSupportDoc
    {
        public string ClaimNumber { get; set; }
        public string DocumentType { get; set; }
        public string DocumentFileName { get; set; }
        public string DocumentURL { get; set; }
        public string DocumentURLView { get; set; }
    }
}
