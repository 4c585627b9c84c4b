/*
 * Lookup pair of a document code and its description.
 */
namespace MinoFen.Models.Medilink.Response
{
    public class DocumentType
    {
        public string DocumentCode { get; set; }
        public string DocumentDesc { get; set; }
    }
}
