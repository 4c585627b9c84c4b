/*
 * Declares the WCF contract for the claims service: token and clock checks, member and doctor
 * lookups, claim and form submission, voucher and reference-data queries, and claim resubmission.
 * Most lookups take a userName, password and requestKey triple, while searches and saves take one
 * parameter object. Medilink request bodies are named through an alias, and eClaims request and
 * response types come in through using directives. Each method is exposed as a separately named
 * operation.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using MinoFen.Models;
using MinoFen.Models.Medilink.Response;
using MinoFen.Models.eClaims.Request;
using MinoFen.Models.eClaims.Request.Uri;
using MinoFen.Models.eClaims.Response;
using MinoFen.Models.Medilink.Request.Body;
using MinoFen.Models.Medilink.Request.Uri;
using MinoFen.Models.eClaims.Request.Body;
using Medilink = MinoFen.Models.Medilink;

namespace MinoFen
{
    /// <summary>
    /// WCF takes each operation's name from its method name. Adding an overload of an existing
    /// method would therefore need a distinct Name on its OperationContract.
    /// </summary>
    [ServiceContract]
    public interface IEClaims
    {
        /// <summary>
        /// Declared here and also on ICalraVoDB. Both share the same signature.
        /// </summary>
        [OperationContract]
        void SetLoginInfo(string dataSource, string initialCatalog, string userId, string password);

        /// <summary>
        /// Takes no argument, so any token it checks comes from the service's own state rather than
        /// from the caller.
        /// </summary>
        [OperationContract]
        bool ValidateToken();

        /// <summary>
        /// The PHI clock is exposed separately from GetMedilinkDateTime further down. Each returns
        /// its own DateTime.
        /// </summary>
        [OperationContract]
        DateTime GetPHIDateTime();

        [OperationContract]
        string ConnectionTest();

        /// <summary>
        /// Returns the same APIAccessToken type that ICalraVoDB.RenewToken accepts.
        /// </summary>
        [OperationContract]
        APIAccessToken GetAccessToken();

        [OperationContract]
        string GetMembersPIN(MembersPINParameter param);

        [OperationContract]
        DoctorsAccreditation CheckDoctorsAccreditation(DoctorsAccreditationParameter param);

        /// <summary>
        /// This starts the lookups that take a credential pair plus a single requestKey string.
        /// Each one returns its own result type, either a single object, a string or a list.
        /// </summary>
        [OperationContract]
        PHClaimSeriesNo GetPHClaimsSeriesNo(string userName, string password, string requestKey);

        [OperationContract]
        List<Hospital> SearchHospitals(string userName, string password, string requestKey);

        [OperationContract]
        string GetTransmittalNo(string userName, string password, string requestKey);

        [OperationContract]
        ClaimStatus GetClaimStatus(string userName, string password, string requestKey);

        [OperationContract]
        List<VoucherHeader> GetVoucherHeader(string userName, string password, string requestKey);

        [OperationContract]
        List<VoucherClaim> GetVoucherClaim(string userName, string password, string requestKey);

        [OperationContract]
        List<VoucherPayee> GetVoucherPayee(string userName, string password, string requestKey);

        /// <summary>
        /// Searches and checks from here take one parameter object instead of the credential
        /// triple. Any credentials they need travel inside that object.
        /// </summary>
        [OperationContract]
        List<CaseRate> SearchCaseRates(CaseRateParameter param);

        [OperationContract]
        List<string> SaveIsClaimReady(string userName, string password, string requestKey);

        [OperationContract]
        string CheckSinglePeriod(SinglePeriodParameter param);

        [OperationContract]
        string SearchEmployer(EmployerParameter param);

        /// <summary>
        /// CheckMemberEligibility and SaveMemberEligibility both return Eligibility. They differ
        /// only in their parameter types, CheckEligibility and SaveEligibility.
        /// </summary>
        [OperationContract]
        Eligibility CheckMemberEligibility(CheckEligibility param);

        [OperationContract]
        Eligibility SaveMemberEligibility(SaveEligibility param);


        /// <summary>
        /// SubmitClaimV1 takes SubmitClaimsV2, the same body type as SubmitClaimV2. Which version
        /// runs is decided by the operation called, not by the payload type.
        /// </summary>
        [OperationContract]
        string SubmitClaimV1(SubmitClaimsV2 param);

        [OperationContract]
        string SubmitClaimV2(SubmitClaimsV2 param);

        /// <summary>
        /// Saves from here name their bodies through the Medilink alias. Each type therefore
        /// resolves from Medilink.Request.Body whatever same-named types the other imported
        /// namespaces hold.
        /// </summary>
        [OperationContract]
        string SavePHClaim(Medilink.Request.Body.PHClaim param);

        [OperationContract]
        SaveAdmissionDischargeDate SaveAdmissionDischargeDate(Medilink.Request.Body.AdmissionDischargeDate param);

        [OperationContract]
        string SavePHClaimReceiptHeader(Medilink.Request.Body.PHClaimReceiptHeader param);

        [OperationContract]
        string SaveReceiptItems(Medilink.Request.Body.ReceiptItems param);

        [OperationContract]
        String SaveCF2Doctors(Medilink.Request.Body.CF2Doctors param);

        [OperationContract]
        String SaveCF2FinalDiagnosis(Medilink.Request.Body.CF2FinalDiagnosis param);

        [OperationContract]
        String SaveCF2FinalICD(Medilink.Request.Body.CF2FinalICD param);

        [OperationContract]
        String SaveCF2Procedures(Medilink.Request.Body.CF2Procedures param);

        [OperationContract]
        String SaveCF2FinalRVS(Medilink.Request.Body.CF2FinalRVS param);

        [OperationContract]
        String SaveCF3Criteria(Medilink.Request.Body.CF3Criteria param);

        [OperationContract]
        String SaveCF3ParticularsDRGMED(Medilink.Request.Body.CF3ParticularsDRGMED param);

        [OperationContract]
        String SaveCF3ParticularsXLSO(Medilink.Request.Body.CF3ParticularsXLSO param);

        [OperationContract]
        String SaveClaimSupportDocs(Medilink.Request.Body.ClaimSupportDocs param);

        /// <summary>
        /// UploadClaimSupportDocs and UploadResubmitSupportDocs accept the same
        /// UploadClaimSupportDocs body. Only the operation called separates a first upload from a
        /// resubmission upload.
        /// </summary>
        [OperationContract]
        String UploadClaimSupportDocs(Medilink.Request.Body.UploadClaimSupportDocs param);

        [OperationContract]
        DateTime GetMedilinkDateTime();

        /// <summary>
        /// These reads mirror the Save operations above by form section. They return response types
        /// rather than the Medilink request bodies that were sent.
        /// </summary>
        [OperationContract]
        List<Cf3CriteriaResponse> GetCF3Criteria(string userName, string password, string requestKey);

        [OperationContract]
        List<ClaimReceiptHeader> GetPHClaimReceiptHeader(string userName, string password, string requestKey);

        [OperationContract]
        List<PHClaimReceiptItem> GetPHClaimReceiptItems(string userName, string password, string requestKey);

        [OperationContract]
        List<MemberEligNoResponseDoc> GetMemberEligNoResponseDoc(string userName, string password, string requestKey);

        [OperationContract]
        List<ClaimSupportDoc> GetClaimSupportDocs(string userName, string password, string requestKey);

        [OperationContract]
        List<Cf3ParticularsDRGMEDResponse> GetCF3ParticularsDRGMED(string userName, string password, string requestKey);

        [OperationContract]
        List<Cf2DoctorsResponse> GetCF2Doctors(string userName, string password, string requestKey);

        [OperationContract]
        List<Cf3ParticularsXLSOResponse> GetCF3ParticularsXLSO(string userName, string password, string requestKey);

        [OperationContract]
        List<Cf3CourseWardResponse> GetCF3CourseWard(string userName, string password, string requestKey);

        [OperationContract]
        List<Cf2ProceduresResponse> GetCF2Procedures(string userName, string password, string requestKey);

        [OperationContract]
        List<Cf2FinalRVSResponse> GetCF2FinalRVS(string userName, string password, string requestKey);

        [OperationContract]
        List<Cf2FinalICDResponse> GetCF2FinalICD(string userName, string password, string requestKey);

        [OperationContract]
        List<Cf2FinalDiagnosisResponse> GetCF2FinalDiagnosis(string userName, string password, string requestKey);

        [OperationContract]
        List<ClaimDoctor> GetClaimDoctors(string userName, string password, string requestKey);
    
        [OperationContract]
        List<PHClaimResponse> SearchPHClaim(PHClaimParameter param);

        [OperationContract]
        List<ClaimsInquiry> SearchClaimsInquiry(ClaimsInquiryParameter param);

        [OperationContract]
        ClaimDetails GetClaimDetails(string userName, string password, string requestKey);

        [OperationContract]
        ICD GetICDbyICDCode(string userName, string password, string requestKey);

        [OperationContract]
        RVS GetRVSbyRVSCode(string userName, string password, string requestKey);

        /// <summary>
        /// The reference lists from here take only userName and password, with no requestKey, so
        /// they cannot be narrowed per request.
        /// </summary>
        [OperationContract]
        List<CaseRates> GetCaseRate(String userName, String password);

        [OperationContract]
        List<Diagnostic> GetDiagnosticTypeList(String userName, String password);

        [OperationContract]
        List<PatientDisposition> GetPatientDisposition(String userName, String password);

        [OperationContract]
        List<BenefitCode> GetBenefitCodeList(String userName, String password);

        [OperationContract]
        List<MemberType> GetMembershipType(String userName, String password);

        [OperationContract]
        List<DocumentType> GetPHDocumentType(String userName, String password);

        [OperationContract]
        List<Relationship> GetRelationshipList(String userName, String password);

        /// <summary>
        /// Takes and returns dedicated eClaims types rather than a string.
        /// </summary>
        [OperationContract]
        SubmitToEClaimsResponse SubmitToEclaims(SubmitToEClaims param);

        [OperationContract]
        List<string> GetHMOType(String userName, String password);

        /// <summary>
        /// Resubmission operations follow from here. The three lookups and ReSubmitClaim use the
        /// credential triple, and the uploads and document changes use body objects.
        /// </summary>
        [OperationContract]
        IsAlreadyReSubmitted IsAlreadyResubmitted(string userName, string password, string requestKey);

        [OperationContract]
        List<ClaimSupportDoc> GetResubmitClaimSupportDocs(string userName, string password, string requestKey);

        /// <summary>
        /// The return type is fully qualified so ReturnClaimDetails resolves to
        /// MinoFen.Models.eClaims.Response.
        /// </summary>
        [OperationContract]
        List<MinoFen.Models.eClaims.Response.ReturnClaimDetails> ReturnedClaimDetail(string userName, string password, string requestKey);

        [OperationContract]
        String ReSubmitClaim(string userName, string password, string requestKey);

        [OperationContract]
        String UploadResubmitSupportDocs(Medilink.Request.Body.UploadClaimSupportDocs param);

        /// <summary>
        /// Saving and deleting a resubmission document use separate parameter types,
        /// SaveRequiredDocument and DeleteRequiredDocument, and both return a string.
        /// </summary>
        [OperationContract]
        String SaveResubmitDocument(SaveRequiredDocument param);

        [OperationContract]
        String DeleteResubmitDocument(DeleteRequiredDocument param);
    }
}
