/*
 * Identifies a member by name, suffix and birth date, like the M-prefixed fields of
 * CheckEligibility, plus the inherited login pair.
 */
using System;

namespace MinoFen.Models.eClaims.Request.Uri
{
    public class MembersPINParameter : RequestModelBase
    {
        public string MemLastName { get; set; }
        public string MemFirstName { get; set; }
        public string MemMiddleName { get; set; }
        public string MemSuffix { get; set; }
        public string MemBirthDate { get; set; }
    }
}
