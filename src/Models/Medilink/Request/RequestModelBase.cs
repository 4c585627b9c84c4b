/*
 * Base class supplying MLUserName and MLPassword to AdmissionDischargeDate, ClaimsInquiryParameter
 * and PHClaimParameter.
 */
namespace MinoFen.Models.Medilink.Request
{
    public class RequestModelBase
    {
        public string MLUserName { get; set; }
        public string MLPassword { get; set; }
    }
}
