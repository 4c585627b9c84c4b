/*
 * Parameters covering hospital code, PIN, patient name and type, admission date and claim type,
 * plus the inherited login pair.
 */
using System;

namespace MinoFen.Models.eClaims.Request.Uri
{
    public class SinglePeriodParameter : RequestModelBase
    {
        public string HospitalCode { get; set; }
        public string PIN { get; set; }
        public string PatientIs { get; set; }
        public string PatientLastName { get; set; }
        public string PatientFirstName { get; set; }
        public string AdmissionDate { get; set; }
        public string PhilhealthClaimType { get; set; }
        /// <summary>
        /// ICDCodes and HighRVSs have plural names but are one string each, so several values must
        /// be packed into that text.
        /// </summary>
        public string ICDCodes { get; set; }
        public string HighRVSs { get; set; }
        public string CaseRateCode { get; set; }
    }
}
