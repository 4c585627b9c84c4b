/*
 * Lookup pair of a patient disposition code and its description.
 */
namespace MinoFen.Models.Medilink.Response
{
    public class PatientDisposition
    {
        public string PDispositionCode { get; set; }
        public string PDispositionDesc { get; set; }
    }
}
