/*
 * Pairs one doctor accreditation code with an admission-to-discharge period, plus the inherited
 * login pair.
 */
using System;

namespace MinoFen.Models.eClaims.Request.Uri
{
    public class DoctorsAccreditationParameter: RequestModelBase
    {
        public string DoctorAccreCode { get; set; }
        public string AdmissionDate { get; set; }
        public string DischargeDate { get; set; }
    }
}
