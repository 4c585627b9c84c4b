/*
 * Submission result with isOK, reject code and description, tracking number and patient name as
 * strings; AvailmentDate is the only DateTime.
 */
using System;

namespace MinoFen.Models.Medilink.Response
{
    public class SubmitToEClaimsResponse
    {
        public string isOK { get; set; }
        public string RejectCode { get; set; }
        public string RejectDescription { get; set; }
        public string TrackingNumber { get; set; }
        public string PatientName { get; set; }
        public DateTime AvailmentDate { get; set; }
    }
}
