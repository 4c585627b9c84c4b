/*
 * Outcome of a save: isSuccess, Remarks and DocumentRequired, each a string rather than a bool.
 */
namespace MinoFen.Models.Medilink.Response
{
    public class SaveAdmissionDischargeDate
    {
        public string isSuccess { get; set; }
        public string Remarks { get; set; }
        public string DocumentRequired { get; set; }
    }
}
