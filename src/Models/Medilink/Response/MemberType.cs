/*
 * Lookup pair of a member type code and its description.
 */
namespace MinoFen.Models.Medilink.Response
{
    public class MemberType
    {
        public string MemberTypeCode { get; set; }
        public string MemberTypeDesc { get; set; }
    }
}
