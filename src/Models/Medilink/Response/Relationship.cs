/*
 * Lookup pair of a relationship value and its description.
 */
namespace MinoFen.Models.Medilink.Response
{
    public class Relationship
    {
        public string RelationshipVal { get; set; }
        public string RelationshipDesc { get; set; }
    }
}
