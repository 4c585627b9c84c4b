/*
 * Reply for one doctor accreditation check. The Accredited flag, the queried period and the
 * accreditation start and end are all strings.
 */
namespace MinoFen.Models.eClaims.Response
{
    public class DoctorsAccreditation
    {
        public string Accredited { get; set; }
        public string DoctorAccreditationCode { get; set; }
        public string AdmissionDate { get; set; }
        public string DischargeDate { get; set; }
        public string AccreditationStart { get; set; }
        public string AccreditationEnd { get; set; }
        public string Remarks { get; set; }
    }
}
