/*
 * Describes a case rate and its fees. Each CaseRate carries descriptive fields and a list of
 * CaseRateAmount entries, and each entry holds primary and secondary fee strings plus seven
 * CheckFacility flags.
 */
using System.Collections.Generic;

namespace MinoFen.Models.eClaims.Response
{
    public class CaseRateAmount
    {
        public string PrimaryHCIFee { get; set; }
        public string PrimaryProfFee { get; set; }
        public string PrimaryCaseRate { get; set; }
        public string SecondaryHCIFee { get; set; }
        public string SecondaryProfFee { get; set; }
        public string SecondaryCaseRate { get; set; }
        public string CheckFacilityH1 { get; set; }
        public string CheckFacilityH2 { get; set; }
        public string CheckFacilityH3 { get; set; }
        public string CheckFacilityASC { get; set; }
        public string CheckFacilityPCF { get; set; }
        public string CheckFacilityMAT { get; set; }
        public string CheckFacilityFSDC { get; set; }
    }
    public class CaseRate
    {
        public string CaseRateCode { get; set; }
        public string CaseRateDescription { get; set; }
        public string ItemCode { get; set; }
        public string ItemDescription { get; set; }
        public string EffectivityDate { get; set; }
        /// <summary>
        /// PrimaryHCIFee appears both here and on each CaseRateAmount, and nothing links the two
        /// values.
        /// </summary>
        public string PrimaryHCIFee { get; set; }
        /// <summary>
        /// The list is null until assigned, so check it before iterating.
        /// </summary>
        public List<CaseRateAmount> Amount { get; set; }
    }
}
