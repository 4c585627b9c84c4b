/*
 * Holds one claim's full record as flat string properties: hospital and transmission identifiers,
 * member and patient details, admission and discharge, contact and referral data, prefix-grouped
 * checklists, charge and benefit totals, case rates, status and audit fields. Every value,
 * including dates, times, amounts and flags such as IsFinal and IsOK, is a string, so any parsing
 * or arithmetic is left to the code that reads it. ClaimsInquiry and PHClaimResponse carry subsets
 * of these names.
 */
namespace MinoFen.Models.Medilink.Response
{
    public class ClaimDetails
    {
        /// <summary>
        /// These fields tie the claim to a hospital and a transmission; ClaimNumber and
        /// TrackingNumber also appear in the smaller response models.
        /// </summary>
        public string HospitalCode { get; set; }
        public string ClaimNumber { get; set; }
        public string TrackingNumber { get; set; }
        public string HospitalTransmittalNo { get; set; }
        public string ReceiptTicketNumber { get; set; }
        public string TransmissionControlNumber { get; set; }
        public string TransmissionDate { get; set; }
        public string TransmissionTime { get; set; }
        public string ReceivedDate { get; set; }
        public string ClaimSeriesLhio { get; set; }
        /// <summary>
        /// Member block: PIN, name parts, gender, birth date and mailing address, kept apart from
        /// the patient block that starts at PatientPIN.
        /// </summary>
        public string MemberPIN { get; set; }
        public string MemberLastName { get; set; }
        public string MemberFirstName { get; set; }
        public string MemberMiddleName { get; set; }
        public string MemberSuffix { get; set; }
        public string MemberGender { get; set; }
        public string MemberBirthDate { get; set; }
        public string MailingAddress { get; set; }
        public string ZipCode { get; set; }
        public string PatientIs { get; set; }
        public string AdmissionDate { get; set; }
        public string AdmissionTime { get; set; }
        public string DischargeDate { get; set; }
        public string DischargeTime { get; set; }
        /// <summary>
        /// Patient fields repeat the member's name and birth-date layout, so member and patient
        /// values are stored and read independently.
        /// </summary>
        public string PatientPIN { get; set; }
        public string PatientLastName { get; set; }
        public string PatientFirstName { get; set; }
        public string PatientMiddleName { get; set; }
        public string PatientSuffix { get; set; }
        public string PatientBirthDate { get; set; }
        public string PatientGender { get; set; }
        public string MemberShipType { get; set; }
        public string PEN { get; set; }
        public string EmployerName { get; set; }
        /// <summary>
        /// IsFinal, IsOK, IsNHTS and RemainingDays are strings too, so compare them as text or
        /// parse them first.
        /// </summary>
        public string IsFinal { get; set; }
        public string IsOK { get; set; }
        public string IsNHTS { get; set; }
        public string RemainingDays { get; set; }
        public string AsOF { get; set; }
        public string With3Over6 { get; set; }
        public string With9Over12 { get; set; }
        public string CataractPreAuth { get; set; }
        public string PhilHealthClaimType { get; set; }
        public string EmailAddress { get; set; }
        public string LandlineNo { get; set; }
        public string MobileNo { get; set; }
        /// <summary>
        /// ReferredIHCPAccreCode and ReferralIHCPAccreCode are separate fields, as are
        /// ReferredReason further down and ReferralReasons.
        /// </summary>
        public string PatientReferred { get; set; }
        public string ReferredIHCPAccreCode { get; set; }
        public string Disposition { get; set; }
        public string ExpiredDate { get; set; }
        public string ExpiredTime { get; set; }
        public string ReferralIHCPAccreCode { get; set; }
        public string ReferralReasons { get; set; }
        public string AccomodationType { get; set; }
        
        public string AdmissionDiagnosis { get; set; }
        /// <summary>
        /// Four numbered MCP check-up dates, each its own property rather than a list, so a fifth
        /// would need a new property.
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
        public string NCPType { get; set; }
        public string NCPEssentialNewbornCare { get; set; }
        public string NCPNewbornHearingTest { get; set; }
        public string NCPNewbornScreeningTest { get; set; }
        public string NCPFilterCardNo { get; set; }
        public string NCPDrying { get; set; }
        public string NCPBCG { get; set; }
        public string NCPVitaminK { get; set; }
        public string NCPHepatitisB { get; set; }
        /// <summary>
        /// ESS repeats several NCP items (Drying, VitaminK, BCG, HepatitisB) under its own prefix,
        /// so each set is read and written separately.
        /// </summary>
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
        public string EnoughBenefits { get; set; }
        /// <summary>
        /// BenefitGrandTotal is stored as received; nothing in this class computes it from the HCI
        /// and professional fee totals.
        /// </summary>
        public string BenefitTotalHCIFees { get; set; }
        public string BenefitTotalProfFees { get; set; }
        public string BenefitGrandTotal { get; set; }
        /// <summary>
        /// HCI and PROF blocks share one seven-field layout: actual charges, discount,
        /// PhilhealthBenefit, total, MemberPatient, HMO and Others; none is derived from another
        /// here.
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
        /// <summary>
        /// Purchase fields come in pairs: PurchaseDMS with PurchaseDMSTotalAmount, and
        /// PurchaseExamination with PurchaseExamTotalAmount.
        /// </summary>
        public string PurchaseDMS { get; set; }
        public string PurchaseDMSTotalAmount { get; set; }
        public string PurchaseExamination { get; set; }
        public string PurchaseExamTotalAmount { get; set; }
        /// <summary>
        /// Two case-rate sets, each holding a code group, ICD code, RVS code and amount; the suffix
        /// 1 or 2 picks the set, and there is no third.
        /// </summary>
        public string CaseRateCodeGroup1 { get; set; }
        public string CaseRateICDCode1 { get; set; }
        public string CaseRateRVSCode1 { get; set; }
        public string CaseRateAmount1 { get; set; }
        public string CaseRateCodeGroup2 { get; set; }
        public string CaseRateICDCode2 { get; set; }
        public string CaseRateRVSCode2 { get; set; }
        public string CaseRateAmount2 { get; set; }
        /// <summary>
        /// ZBenefitCode, together with ZBenefitTranche below, uses the same names as the
        /// ZBenefitCode and Tranche fields of BenefitCode.
        /// </summary>
        public string ZBenefitCode { get; set; }
        public string PreAuthDate { get; set; }
        /// <summary>
        /// SOA values split charges into HCI, drug, lab and professional fee, plus consumption and
        /// total co-pay, all separate strings rather than a computed breakdown.
        /// </summary>
        public string SOAAmount { get; set; }
        public string SOAConsumption { get; set; }
        public string SOAHCICharges { get; set; }
        public string SOADrugCharges { get; set; }
        public string SOALabCharges { get; set; }
        public string SOAProfFeeCharges { get; set; }
        public string SOATotalCoPay { get; set; }
        public string PatientType { get; set; }
        public string BriefHistory { get; set; }
        public string ReferredReason { get; set; }
        public string IntensivePhase { get; set; }
        public string MaintenancePhase { get; set; }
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
        /// <summary>
        /// Status and payment tracking: ClaimStatus with its StatusAsOf and StatusTime, the
        /// received and refile dates, and TotalClaimAmountPaid.
        /// </summary>
        public string ClaimStatus { get; set; }
        public string StatusAsOf { get; set; }
        public string StatusTime { get; set; }
        public string ClaimDateReceived { get; set; }
        public string ClaimDateRefile { get; set; }
        public string TotalClaimAmountPaid { get; set; }
        /// <summary>
        /// Audit fields record who created, updated and submitted the record and when, alongside
        /// OkToSubmit and IsEmergency.
        /// </summary>
        public string CreatedBy { get; set; }
        public string DateCreated { get; set; }
        public string UpdatedBy { get; set; }
        public string LastDateUpdated { get; set; }
        public string SubmittedBy { get; set; }
        public string DateSubmitted { get; set; }
        public string OkToSubmit { get; set; }
        public string IsEmergency { get; set; }
        public string ZBenefitTranche { get; set; }
        /// <summary>
        /// Hospital identity and address; HospitalPAN is a separate field from HospitalCode at the
        /// top.
        /// </summary>
        public string HospitalPAN { get; set; }
        public string HospitalName { get; set; }
        public string HospitalStreet { get; set; }
        public string HospitalCity { get; set; }
        public string HospitalProvince { get; set; }
        public string HospitalZipCode { get; set; }
        public string HospitalEmail { get; set; }
        public string ReferredHospital { get; set; }
        public string TransferredHospital { get; set; }
    }
}
