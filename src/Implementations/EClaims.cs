/*
 * Implements IEClaims as a synchronous wrapper over the asynchronous ApiFacade. Every method
 * except SetLoginInfo and ConnectionTest builds a new ApiFacade, calls the matching task-returning
 * method with the caller's arguments unchanged, and blocks on Result until it finishes. The
 * instance keeps no state between calls. The one lasting effect is the MedicareDB connection
 * string that SetLoginInfo writes into the executable's configuration file. A faulted task
 * surfaces from Result as an AggregateException wrapping the original error, not as the error
 * itself.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Common;
using MinoFen.APIService;
using MinoFen.Models;
using MinoFen.Models.eClaims.Request;
using MinoFen.Models.eClaims.Request.Body;
using MinoFen.Models.eClaims.Request.Uri;
using MinoFen.Models.eClaims.Response;
using MinoFen.Models.Medilink.Request.Body;
using MinoFen.Models.Medilink.Request.Uri;
using MinoFen.Models.Medilink.Response;


namespace MinoFen.Implementations
{
    /// <summary>
    /// Has no fields, so repeated calls on one instance share nothing; each call gets its own
    /// ApiFacade.
    /// </summary>
    public class EClaims : IEClaims
    {
        public EClaims() { }

        /// <summary>
        /// Rewrites the MedicareDB connection string in the running executable's configuration file
        /// from the four arguments, so later reads of that entry in this process see the new
        /// values.
        /// </summary>
        public void SetLoginInfo(string dataSource, string initialCatalog, string userId, string password)
        {
            // ConfigurationUserLevel.None opens the application's own configuration file rather
            // than a per-user file, so the process needs write access to it for Save to succeed.
            System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            ConnectionStringsSection conSection = (ConnectionStringsSection)config.GetSection("connectionStrings");
            // An entry named "MedicareDB" must already exist in the file; the indexer returns null
            // when it is missing, and setting the string then throws. The builder quotes a value
            // holding ';' or '=', so each value is read back whole and adds no other keyword.
            conSection.ConnectionStrings["MedicareDB"].ConnectionString = new DbConnectionStringBuilder { { "Data Source", dataSource }, { "Initial Catalog", initialCatalog }, { "User Id", userId }, { "Password", password } }.ConnectionString;
            // Save writes the change to disk, but ConfigurationManager keeps serving its cached
            // copy of the section until the refresh below.
            config.Save();
            // Without this refresh, ConfigurationManager.ConnectionStrings would go on returning
            // the previous string for the rest of the process lifetime.
            ConfigurationManager.RefreshSection("connectionStrings");
        }

        /// <summary>
        /// Returns a fixed message without opening a connection or contacting any service, so
        /// success only shows that this object was reached and invoked.
        /// </summary>
        public string ConnectionTest()
        {
            return "Connected to CalraVo Local Server Service";
        }

        /// <summary>
        /// Result blocks the calling thread until the task completes; the same blocking call
        /// pattern repeats in every method below.
        /// </summary>
        public bool ValidateToken()
        {
            return new ApiFacade().ValidateToken().Result;
        }

        /// <summary>
        /// Forwards to ApiFacade.GetPHICDateTime; the public name differs, but the value is
        /// returned as is.
        /// </summary>
        public DateTime GetPHIDateTime()
        {
            return new ApiFacade().GetPHICDateTime().Result;
        }

        /// <summary>
        /// A new token object comes straight from the facade; nothing here stores or caches it.
        /// </summary>
        public APIAccessToken GetAccessToken()
        {
            return new ApiFacade().GetAccessToken().Result;
        }

        /// <summary>
        /// The parameter object is passed through without checks, so validation of its fields rests
        /// with the facade.
        /// </summary>
        public string GetMembersPIN(MembersPINParameter param)
        {
            return new ApiFacade().GetMembersPIN(param).Result;
        }

        public DoctorsAccreditation CheckDoctorsAccreditation(DoctorsAccreditationParameter param)
        {
            return new ApiFacade().CheckDoctorsAccreditation(param).Result;
        }

        /// <summary>
        /// The three strings are forwarded in the same order. This userName, password, requestKey
        /// shape recurs in most lookup methods below.
        /// </summary>
        public PHClaimSeriesNo GetPHClaimsSeriesNo(string userName, string password, string requestKey)
        {
            return new ApiFacade().GetPHClaimSeriesNo(userName, password, requestKey).Result;
        }

        /// <summary>
        /// The list is returned exactly as the facade produced it, with no copying, filtering or
        /// sorting here.
        /// </summary>
        public List<Hospital> SearchHospitals(string userName, string password, string requestKey)
        {
            return new ApiFacade().SearchHospitals(userName, password, requestKey).Result;
        }

        public string GetTransmittalNo(string userName, string password, string requestKey)
        {
            return new ApiFacade().GetTransmittalNo(userName, password, requestKey).Result;
        }

        public ClaimStatus GetClaimStatus(string userName, string password, string requestKey)
        {
            return new ApiFacade().GetClaimStatus(userName, password, requestKey).Result;
        }

        public List<VoucherHeader> GetVoucherHeader(string userName, string password, string requestKey)
        {
            return new ApiFacade().GetVoucherHeader(userName, password, requestKey).Result;
        }

        public List<VoucherClaim> GetVoucherClaim(string userName, string password, string requestKey)
        {
            return new ApiFacade().GetVoucherClaim(userName, password, requestKey).Result;
        }

        public List<VoucherPayee> GetVoucherPayee(string userName, string password, string requestKey)
        {
            return new ApiFacade().GetVoucherPayee(userName, password, requestKey).Result;
        }

        public List<CaseRate> SearchCaseRates(CaseRateParameter param)
        {
            return new ApiFacade().SearchCaseRates(param).Result;
        }

        /// <summary>
        /// Returns the facade's list of strings directly; this wrapper adds no meaning to its
        /// entries.
        /// </summary>
        public List<string> SaveIsClaimReady(string userName, string password, string requestKey)
        {
            return new ApiFacade().SaveIsClaimReady(userName, password, requestKey).Result;
        }

        public string CheckSinglePeriod(SinglePeriodParameter param)
        {
            return new ApiFacade().CheckSinglePeriod(param).Result;
        }

        public string SearchEmployer(EmployerParameter param)
        {
            return new ApiFacade().SearchEmployer(param).Result;
        }

        public Eligibility CheckMemberEligibility(CheckEligibility param)
        {
            return new ApiFacade().CheckMemberEligibility(param).Result;
        }

        public Eligibility SaveMemberEligibility(SaveEligibility param)
        {
            return new ApiFacade().SaveMemberEligibility(param).Result;
        }

        /// <summary>
        /// SubmitClaimV1 and SubmitClaimV2 both take a SubmitClaimsV2 body and differ only in which
        /// facade method they call.
        /// </summary>
        public string SubmitClaimV1(SubmitClaimsV2 param)
        {
            return new ApiFacade().SubmitClaimV1(param).Result;
        }

        public string SubmitClaimV2(SubmitClaimsV2 param)
        {
            return new ApiFacade().SubmitClaimV2(param).Result;
        }

        /// <summary>
        /// The claim-form save methods from here on each take one request body and return the
        /// facade's string response unchanged.
        /// </summary>
        public string SavePHClaim(PHClaim param)
        {
            return new ApiFacade().SavePHClaim(param).Result;
        }

        public string SaveCF2Doctors(CF2Doctors param)
        {
            return new ApiFacade().SaveCF2Doctors(param).Result;
        }

        public string SaveCF2FinalDiagnosis(CF2FinalDiagnosis param)
        {
            return new ApiFacade().SaveCF2FinalDiagnosis(param).Result;
        }

        public string SaveCF2FinalICD(CF2FinalICD param)
        {
            return new ApiFacade().SaveCF2FinalICD(param).Result;
        }

        public string SaveCF2Procedures(CF2Procedures param)
        {
            return new ApiFacade().SaveCF2Procedures(param).Result;
        }

        public string SaveCF2FinalRVS(CF2FinalRVS param)
        {
            return new ApiFacade().SaveCF2FinalRVS(param).Result;
        }

        public string SaveCF3Criteria(CF3Criteria param)
        {
            return new ApiFacade().SaveCF3Criteria(param).Result;
        }

        public string SaveCF3ParticularsDRGMED(CF3ParticularsDRGMED param)
        {
            return new ApiFacade().SaveCF3ParticularsDRGMED(param).Result;
        }

        public string SaveCF3ParticularsXLSO(CF3ParticularsXLSO param)
        {
            return new ApiFacade().SaveCF3ParticularsXLSO(param).Result;
        }

        public string SaveClaimSupportDocs(ClaimSupportDocs param)
        {
            return new ApiFacade().SaveClaimSupportDocs(param).Result;
        }

        public string SavePHClaimReceiptHeader(PHClaimReceiptHeader param)
        {
            return new ApiFacade().SavePHClaimReceiptHeader(param).Result;
        }

        public string SaveReceiptItems(ReceiptItems param)
        {
            return new ApiFacade().SaveReceiptItems(param).Result;
        }

        /// <summary>
        /// Uploads go through the same blocking Result call, so the caller waits for the whole
        /// transfer to finish.
        /// </summary>
        public string UploadClaimSupportDocs(UploadClaimSupportDocs param)
        {
            return new ApiFacade().UploadClaimSupportDocs(param).Result;
        }

        /// <summary>
        /// Forwards to the facade's Medilink date-time call, which is separate from the
        /// GetPHIDateTime lookup above.
        /// </summary>
        public DateTime GetMedilinkDateTime()
        {
            return new ApiFacade().GetMedilinkDateTime().Result;
        }

        /// <summary>
        /// The claim-form read methods from here on use the three-string request shape and return
        /// typed response lists.
        /// </summary>
        public List<Cf3CriteriaResponse> GetCF3Criteria(string userName, string password, string requestKey)
        {
            return new ApiFacade().GetCF3Criteria(userName, password, requestKey).Result;
        }

        public List<ClaimReceiptHeader> GetPHClaimReceiptHeader(string userName, string password, string requestKey)
        {
            return new ApiFacade().GetPHClaimReceiptHeader(userName, password, requestKey).Result;
        }

        public List<PHClaimReceiptItem> GetPHClaimReceiptItems(string userName, string password, string requestKey)
        {
            return new ApiFacade().GetPHClaimReceiptItems(userName, password, requestKey).Result;
        }

        public List<MemberEligNoResponseDoc> GetMemberEligNoResponseDoc(string userName, string password, string requestKey)
        {
            return new ApiFacade().GetMemberEligNoResponseDoc(userName, password, requestKey).Result;
        }

        public List<ClaimSupportDoc> GetClaimSupportDocs(string userName, string password, string requestKey)
        {
            return new ApiFacade().GetClaimSupportDocs(userName, password, requestKey).Result;
        }

        public List<Cf3ParticularsDRGMEDResponse> GetCF3ParticularsDRGMED(string userName, string password, string requestKey)
        {
            return new ApiFacade().GetCF3ParticularsDRGMED(userName, password, requestKey).Result;
        }

        public List<Cf2DoctorsResponse> GetCF2Doctors(string userName, string password, string requestKey)
        {
            return new ApiFacade().GetCF2Doctors(userName, password, requestKey).Result;
        }

        public List<Cf3ParticularsXLSOResponse> GetCF3ParticularsXLSO(string userName, string password, string requestKey)
        {
            return new ApiFacade().GetCF3ParticularsXLSO(userName, password, requestKey).Result;
        }

        public List<Cf3CourseWardResponse> GetCF3CourseWard(string userName, string password, string requestKey)
        {
            return new ApiFacade().GetCF3CourseWard(userName, password, requestKey).Result;
        }

        public List<Cf2ProceduresResponse> GetCF2Procedures(string userName, string password, string requestKey)
        {
            return new ApiFacade().GetCF2Procedures(userName, password, requestKey).Result;
        }

        public List<Cf2FinalRVSResponse> GetCF2FinalRVS(string userName, string password, string requestKey)
        {
            return new ApiFacade().GetCF2FinalRVS(userName, password, requestKey).Result;
        }

        public List<Cf2FinalICDResponse> GetCF2FinalICD(string userName, string password, string requestKey)
        {
            return new ApiFacade().GetCF2FinalICD(userName, password, requestKey).Result;
        }

        public List<Cf2FinalDiagnosisResponse> GetCF2FinalDiagnosis(string userName, string password, string requestKey)
        {
            return new ApiFacade().GetCF2FinalDiagnosis(userName, password, requestKey).Result;
        }

        public List<ClaimDoctor> GetClaimDoctors(string userName, string password, string requestKey)
        {
            return new ApiFacade().GetClaimDoctors(userName, password, requestKey).Result;
        }

        /// <summary>
        /// Search methods take a single parameter object in place of the three-string shape used by
        /// the lookups around them.
        /// </summary>
        public List<PHClaimResponse> SearchPHClaim(PHClaimParameter param)
        {
            return new ApiFacade().SearchPHClaim(param).Result;
        }

        public List<ClaimsInquiry> SearchClaimsInquiry(ClaimsInquiryParameter param)
        {
            return new ApiFacade().SearchClaimsInquiry(param).Result;
        }

        public ClaimDetails GetClaimDetails(string userName, string password, string requestKey)
        {
            return new ApiFacade().GetClaimDetails(userName, password, requestKey).Result;
        }

        public ICD GetICDbyICDCode(string userName, string password, string requestKey)
        {
            return new ApiFacade().GetICDbyICDCode(userName, password, requestKey).Result;
        }

        public RVS GetRVSbyRVSCode(string userName, string password, string requestKey)
        {
            return new ApiFacade().GetRVSbyRVSCode(userName, password, requestKey).Result;
        }

        /// <summary>
        /// The reference-list methods from here take only userName and password, with no
        /// requestKey.
        /// </summary>
        public List<CaseRates> GetCaseRate(string userName, string password)
        {
            return new ApiFacade().GetCaseRate(userName, password).Result;
        }

        public List<Diagnostic> GetDiagnosticTypeList(string userName, string password)
        {
            return new ApiFacade().GetDiagnosticTypeList(userName, password).Result;
        }

        public List<PatientDisposition> GetPatientDisposition(string userName, string password)
        {
            return new ApiFacade().GetPatientDisposition(userName, password).Result;
        }

        public List<BenefitCode> GetBenefitCodeList(string userName, string password)
        {
            return new ApiFacade().GetBenefitCodeList(userName, password).Result;
        }

        public List<MemberType> GetMembershipType(string userName, string password)
        {
            return new ApiFacade().GetMembershipType(userName, password).Result;
        }

        public List<DocumentType> GetPHDocumentType(string userName, string password)
        {
            return new ApiFacade().GetPHDocumentType(userName, password).Result;
        }

        public List<Relationship> GetRelationshipList(string userName, string password)
        {
            return new ApiFacade().GetRelationshipList(userName, password).Result;
        }

        /// <summary>
        /// Submission returns a structured SubmitToEClaimsResponse rather than the plain string
        /// that the save methods return.
        /// </summary>
        public SubmitToEClaimsResponse SubmitToEclaims(SubmitToEClaims param)
        {
            return new ApiFacade().SubmitToEclaims(param).Result;
        }

        public List<string> GetHMOType(string userName, string password)
        {
            return new ApiFacade().GetHMOType(userName, password).Result;
        }

        /// <summary>
        /// Calls ApiFacade.IsAlreadyReSubmitted; the capitalisation differs from this method's
        /// name, so a text search for one spelling misses the other.
        /// </summary>
        public IsAlreadyReSubmitted IsAlreadyResubmitted(string userName, string password, string requestKey)
        {
            return new ApiFacade().IsAlreadyReSubmitted(userName, password, requestKey).Result;
        }

        /// <summary>
        /// The resubmission methods from here forward to facade calls separate from their
        /// first-submission counterparts.
        /// </summary>
        public List<ClaimSupportDoc> GetResubmitClaimSupportDocs(string userName, string password, string requestKey)
        {
            return new ApiFacade().GetResubmitClaimSupportDocs(userName, password, requestKey).Result;
        }

        public List<ReturnClaimDetails> ReturnedClaimDetail(string userName, string password, string requestKey)
        {
            return new ApiFacade().ReturnedClaimDetail(userName, password, requestKey).Result;
        }

        public string ReSubmitClaim(string userName, string password, string requestKey)
        {
            return new ApiFacade().ReSubmitClaim(userName, password, requestKey).Result;
        }

        /// <summary>
        /// Reuses the UploadClaimSupportDocs body type, but routes to the resubmit-specific facade
        /// method rather than UploadClaimSupportDocs.
        /// </summary>
        public string UploadResubmitSupportDocs(UploadClaimSupportDocs param)
        {
            return new ApiFacade().UploadResubmitSupportDocs(param).Result;
        }

        public string SaveResubmitDocument(SaveRequiredDocument param)
        {
            return new ApiFacade().SaveResubmitDocument(param).Result;
        }

        /// <summary>
        /// Returns the facade's string response for the delete request; this wrapper does not
        /// interpret it.
        /// </summary>
        public string DeleteResubmitDocument(DeleteRequiredDocument param)
        {
            return new ApiFacade().DeleteResubmitDocument(param).Result;
        }
        /// <summary>
        /// Passes the admission and discharge date request through and returns the facade's
        /// SaveAdmissionDischargeDate result unchanged.
        /// </summary>
        public SaveAdmissionDischargeDate SaveAdmissionDischargeDate(AdmissionDischargeDate param)
        {
            return new ApiFacade().SaveAdmissionDischargeDate(param).Result;
        }
    }
}
