/*
 * Holds one claim's data as a flat set of string properties, grouped by name prefix into blocks
 * such as case rates, charge breakdowns and exam findings. Every property is a string that
 * defaults to null, so dates, times, amounts and flags all stay as text, and the class itself
 * parses, checks and converts nothing. The login pair travels on the same object as the claim
 * fields, so one instance is a complete request body.
 */
namespace MinoFen.Models.Medilink.Request.Body
{
    public class PHClaim
    {
        /// <summary>
        /// Spelled MLUsername here, while RequestModelBase and UploadClaimSupportDocs spell it
        /// MLUserName, so a case-sensitive mapping treats the two as different names.
        /// </summary>
        public string MLUsername { get; set; }
        public string MLPassword { get; set; }
        public string ClaimNumber { get; set; }
        /// <summary>
        /// Admission and discharge are free text, so nothing here enforces a time format or stops a
        /// discharge value that comes before the admission value.
        /// </summary>
        public string AdmissionTime { get; set; }
        public string DischargeTime { get; set; }
        public string PatientPIN { get; set; }
        public string CataractPreAuth { get; set; }
        public string PhilHealthClaimType { get; set; }
        public string EmailAddress { get; set; }
        public string LandlineNo { get; set; }
        public string MobileNo { get; set; }
        public string PatientReferred { get; set; }
        public string ReferredIHCPAccreCode { get; set; }
        public string Disposition { get; set; }
        /// <summary>
        /// The expiry is split into separate date and time strings, unlike the single AdmissionTime
        /// and DischargeTime values, so a reader needs both to get one moment.
        /// </summary>
        public string ExpiredDate { get; set; }
        public string ExpiredTime { get; set; }
        public string ReferralIHCPAccreCode { get; set; }
        public string ReferralReasons { get; set; }
        public string AccomodationType { get; set; }
        public string AdmissionDiagnosis { get; set; }
        /// <summary>
        /// There are exactly four check-up slots, each its own property, so a fifth date has
        /// nowhere to go, and unused slots stay null.
        /// </summary>
        public string MCPCheckUpDate1 { get; set; }
        public string MCPCheckUpDate2 { get; set; }
        public string MCPCheckUpDate3 { get; set; }
        public string MCPCheckUpDate4 { get; set; }
        public string TBType { get; set; }
        public string TBNTPCardNo { get; set; }
        public string ABPDay0ARV { get; set; }
        public string ABPDay3ARV { get; set; }
        public string ABPDay7ARV { get; set; }
        public string ABPRig { get; set; }
        public string ABPOthers { get; set; }
        public string ABPSpecify { get; set; }
        public string NCPEssentialNewbornCare { get; set; }
        public string NCPNewbornHearingTest { get; set; }
        public string NCPNewbornScreeningTest { get; set; }
        public string NCPFilterCardNo { get; set; }
        public string ESSDrying { get; set; }
        public string ESSSkinToSkin { get; set; }
        public string ESSCordClamping { get; set; }
        public string ESSProphylaxis { get; set; }
        public string ESSWeighing { get; set; }
        public string ESSVitaminK { get; set; }
        public string ESSBCG { get; set; }
        public string ESSNonSeparation { get; set; }
        public string ESSHepatitisB { get; set; }
        public string HIVLaboratoryNo { get; set; }
        /// <summary>
        /// Case rates come as two fixed numbered sets, each with a group, an ICD code, an RVS code
        /// and an amount, and nothing here ties set 2 to set 1.
        /// </summary>
        public string CaseRateCodeGroup1 { get; set; }
        public string CaseRateICDCode1 { get; set; }
        public string CaseRateRVSCode1 { get; set; }
        /// <summary>
        /// Amounts are text, so CaseRateAmount1 and CaseRateAmount2 must be parsed before they can
        /// be added, and nothing keeps them consistent with the benefit totals below.
        /// </summary>
        public string CaseRateAmount1 { get; set; }
        public string CaseRateCodeGroup2 { get; set; }
        public string CaseRateICDCode2 { get; set; }
        public string CaseRateRVSCode2 { get; set; }
        public string CaseRateAmount2 { get; set; }
        public string ZBenefitCode { get; set; }
        public string PreAuthDate { get; set; }
        public string EnoughBenefits { get; set; }
        public string BenefitTotalHCIFees { get; set; }
        public string BenefitTotalProfFees { get; set; }
        public string BenefitGrandTotal { get; set; }
        /// <summary>
        /// This block and the PROF block below use the same seven suffixes, from TotalActualCharges
        /// to Others, and none of their values is checked against another.
        /// </summary>
        public string HCITotalActualCharges { get; set; }
        public string HCIDiscount { get; set; }
        public string HCIPhilhealthBenefit { get; set; }
        public string HCITotalAmount { get; set; }
        public string HCIMemberPatient { get; set; }
        public string HCIHMO { get; set; }
        public string HCIOthers { get; set; }
        public string PROFTotalActualCharges { get; set; }
        public string PROFDiscount { get; set; }
        public string PROFPhilhealthBenefit { get; set; }
        public string PROFTotalAmount { get; set; }
        public string PROFMemberPatient { get; set; }
        public string PROFHMO { get; set; }
        public string PROFOthers { get; set; }
        public string PurchaseDMS { get; set; }
        public string PurchaseDMSTotalAmount { get; set; }
        public string PurchaseExamination { get; set; }
        public string PurchaseExamTotalAmount { get; set; }
        public string PatientType { get; set; }
        public string BriefHistory { get; set; }
        public string ReferredReason { get; set; }
        public string IntensivePhase { get; set; }
        public string MaintenancePhase { get; set; }
        /// <summary>
        /// Fields with the Phex prefix are free text, each standing alone, with no unit, range or
        /// required-value check.
        /// </summary>
        public string PhexBP { get; set; }
        public string PhexCR { get; set; }
        public string PhexRR { get; set; }
        public string PhexTemp { get; set; }
        public string PhexHEENT { get; set; }
        public string PhexChestLungs { get; set; }
        public string PhexCVS { get; set; }
        public string PhexAbdomen { get; set; }
        public string PhexGUIE { get; set; }
        public string PhexSkinExtremities { get; set; }
        public string PhexNeuroExam { get; set; }
        public string IsEmergency { get; set; }
        public string EmpContactNo { get; set; }
        public string NCPType { get; set; }
        /// <summary>
        /// These two names begin with a lowercase p, unlike the rest, so any name-based mapping
        /// must use them exactly as spelled.
        /// </summary>
        public string pHCIHMOType { get; set; }
        public string pProfHMOType { get; set; }
        public string Address { get; set; }
        public string LastMensPeriod { get; set; }
        public string SOAconsumption { get; set; }
    }
}
