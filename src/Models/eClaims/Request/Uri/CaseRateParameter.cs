/*
 * Parameters for a case-rate request: ICD, RVS, name and description strings, plus the inherited
 * login pair.
 */
using System;

namespace MinoFen.Models.eClaims.Request.Uri
{
    public class CaseRateParameter : RequestModelBase
    {
        public string ICD { get; set; }
        public string RVS { get; set; }
        public string CaseRateName { get; set; }
        public string CaseRateDescription { get; set; }
    }
}
