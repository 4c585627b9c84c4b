/*
 * Query parameters locating a claim by tracking number, member PIN and patient names, with
 * inherited credentials.
 */
using System;

namespace MinoFen.Models.Medilink.Request.Uri
{
    public class PHClaimParameter : RequestModelBase
    {
        public string TrackingNumber { get; set; }
        public string MemberPIN { get; set; }
        public string PatientLastName { get; set; }
        public string PatientFirstName { get; set; }
    }
}
