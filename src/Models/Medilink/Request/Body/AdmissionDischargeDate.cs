/*
 * Carries a claim number with admission and discharge dates as strings, plus the inherited
 * MLUserName and MLPassword.
 */
namespace MinoFen.Models.Medilink.Request.Body
{
    public class AdmissionDischargeDate : RequestModelBase
    {
        public string ClaimNo { get; set; }
        public string AdmissionDate { get; set; }
        public string DischargeDate { get; set; }
    }
}
