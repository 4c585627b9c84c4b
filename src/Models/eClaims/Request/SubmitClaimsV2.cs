/*
 * Groups claim numbers under one transmittal. TotalClaims is a separate string that nothing here
 * keeps equal to ClaimNumber.Count.
 */
using System.Collections.Generic;

namespace MinoFen.Models.eClaims.Request
{
    public class SubmitClaimsV2
    {
        public string Username { get; set; }
        public string Password { get; set; }
        public List<string> ClaimNumber { get; set; }
        public string TransmittalNo { get; set; }
        public string TotalClaims { get; set; }
    }
}
