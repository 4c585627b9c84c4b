/*
 * Wraps each remote endpoint in one async method that fills shared request state, builds a request
 * object, sends it and turns the JSON reply into a typed result. A method first sets credentials
 * on the inherited RequestHeader when it receives them. It then either replaces UriParameter or
 * serializes a body model, chains CreateRequestHeader with CreateUriParameters or CreateJsonBody
 * onto a new request stored in Client, awaits RequestApi and deserializes the body with
 * Newtonsoft.Json. A non-success status mostly yields an empty value rather than an exception,
 * while thrown exceptions are logged and rethrown. RequestHeader, UriParameter and Client are
 * instance state, so a method that sets neither credentials nor parameters sends whatever an
 * earlier call left behind.
 */
using MedSys.API.Medilink;
using MedSys.API.Medilink.Models.UriParameters;
using MedSys.API.Medilink.Request;
using MinoFen.Models;
using MinoFen.Models.eClaims.Request;
using MinoFen.Models.eClaims.Request.Uri;
using MinoFen.Models.eClaims.Response;
using MinoFen.Models.Medilink.Request.Uri;
using MinoFen.Models.Medilink.Response;
using MinoFen.Utils;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Net.Http;
using System.Threading.Tasks;

namespace MinoFen.APIService
{
    /// <summary>
    /// Every method here writes the inherited RequestHeader, UriParameter and Client fields at its
    /// start and reads them again when it sends. Overlapping calls on one instance therefore share
    /// and overwrite the same three objects.
    /// </summary>
    public class ApiFacade : ApiFacadeBase
    {
        /// <summary>
        /// Fetches the benefit code list without a key, so UriParameter is not replaced. The
        /// request carries whatever parameter object the previous call on this instance stored, for
        /// example a claim number set by GetClaimDetails. Returns an empty list on a non-success
        /// status, and otherwise the deserialized list, which is null when the body is the JSON
        /// literal null.
        /// </summary>
        public async Task<List<BenefitCode>> GetBenefitCodeList(string userName, string password)
        {
            try
            {
                // The credentials go onto the shared header object, not a per-call copy. They stay
                // there for later calls that do not set their own, such as the Save, Submit and
                // Upload methods that post a body.
                RequestHeader.MLUserName = userName;
                RequestHeader.MLPassword = password;

                // A new request object is built on every call, and the chained CreateRequestHeader
                // and CreateUriParameters calls yield the object that RequestApi is called on.
                // Because it is assigned to Client, it stays visible on the instance after this
                // method returns.
                Client = new GetBenefitCodeList()
                .CreateRequestHeader(RequestHeader).CreateUriParameters(UriParameter);

                var response = await Client.RequestApi();
                // The body read is started before the status check, and its text is taken only
                // through .Result. That blocks until the read completes.
                var jsonContent = response.Content.ReadAsStringAsync();

                // IsSuccessStatusCode is true only for 200 to 299. A 401 or a 500 therefore ends
                // here with an empty list, and callers cannot tell "no codes" from a failed
                // request by the result alone.
                if (!response.IsSuccessStatusCode)
                    return new List<BenefitCode>();

                // Newtonsoft matches JSON property names to BenefitCode members. A body that is
                // not a JSON array or null throws, and the catch below handles that.
                var result = JsonConvert.DeserializeObject<List<BenefitCode>>(jsonContent.Result);
                return result;
            }
            catch (Exception ex)
            {
                // Failures in sending, reading or deserializing are logged through the shared
                // Logger instance and then rethrown, so the caller still receives the exception.
                Logger.Instance.Error(ex);
                throw ex;
            }
        }//END

        /// <summary>
        /// Fetches the case rate table in the same no-key way as GetBenefitCodeList, reusing the
        /// current UriParameter. The element type is CaseRates, not the CaseRate type that
        /// SearchCaseRates returns, so the two lists are not interchangeable.
        /// </summary>
        public async Task<List<CaseRates>> GetCaseRate(string userName, string password)
        {
            try
            {
                RequestHeader.MLUserName = userName;
                RequestHeader.MLPassword = password;

                Client = new GetCaseRate()
                .CreateRequestHeader(RequestHeader).CreateUriParameters(UriParameter);

                var response = await Client.RequestApi();
                var jsonContent = response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                    return new List<CaseRates>();

                var result = JsonConvert.DeserializeObject<List<CaseRates>>(jsonContent.Result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex);
                throw ex;
            }
        }//END

        /// <summary>
        /// Looks up CF2 final ICD entries for one claim. This is the first of the methods keyed by
        /// claim number. An empty list comes back on a non-success status, and a null comes back if
        /// the server replies with JSON null.
        /// </summary>
        public async Task<List<Cf2FinalICDResponse>> GetCF2FinalICD(string userName, string password, string requestKey)
        {
            try
            {
                RequestHeader.MLUserName = userName;
                RequestHeader.MLPassword = password;
                // requestKey becomes ClaimNumber on a fresh MedilinkPHParameter that replaces the
                // previous UriParameter. Later no-key calls on this instance then send this claim
                // number as well.
                UriParameter = new MedilinkPHParameter { ClaimNumber = requestKey };

                Client = new GetCF2FinalICD()
                .CreateRequestHeader(RequestHeader).CreateUriParameters(UriParameter);

                var response = await Client.RequestApi();
                var jsonContent = response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                    return new List<Cf2FinalICDResponse>();

                var result = JsonConvert.DeserializeObject<List<Cf2FinalICDResponse>>(jsonContent.Result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex);
                throw ex;
            }
        }//END

        /// <summary>
        /// Same claim-number flow as GetCF2FinalICD, returning CF2 final RVS rows. The requestKey
        /// is sent as MedilinkPHParameter.ClaimNumber.
        /// </summary>
        public async Task<List<Cf2FinalRVSResponse>> GetCF2FinalRVS(string userName, string password, string requestKey)
        {
            try
            {
                RequestHeader.MLUserName = userName;
                RequestHeader.MLPassword = password;
                UriParameter = new MedilinkPHParameter { ClaimNumber = requestKey };

                Client = new GetCF2FinalRVS()
                .CreateRequestHeader(RequestHeader).CreateUriParameters(UriParameter);

                var response = await Client.RequestApi();
                var jsonContent = response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                    return new List<Cf2FinalRVSResponse>();

                var result = JsonConvert.DeserializeObject<List<Cf2FinalRVSResponse>>(jsonContent.Result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex);
                throw ex;
            }
        }//END

        /// <summary>
        /// Reads the CF2 procedure rows for the claim number in requestKey. The header credentials
        /// are replaced first, so the request runs under the user and password passed here.
        /// </summary>
        public async Task<List<Cf2ProceduresResponse>> GetCF2Procedures(string userName, string password, string requestKey)
        {
            try
            {
                RequestHeader.MLUserName = userName;
                RequestHeader.MLPassword = password;
                UriParameter = new MedilinkPHParameter { ClaimNumber = requestKey };

                Client = new GetCF2Procedures()
                    .CreateRequestHeader(RequestHeader).CreateUriParameters(UriParameter);

                var response = await Client.RequestApi();
                var jsonContent = response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                    return new List<Cf2ProceduresResponse>();

                var result = JsonConvert.DeserializeObject<List<Cf2ProceduresResponse>>(jsonContent.Result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex);
                throw ex;
            }
        }//END

        /// <summary>
        /// Returns a single ClaimDetails object instead of a list. The claim is chosen by the same
        /// ClaimNumber parameter as the CF2 lookups.
        /// </summary>
        public async Task<ClaimDetails> GetClaimDetails(string userName, string password, string requestKey)
        {
            try
            {
                RequestHeader.MLUserName = userName;
                RequestHeader.MLPassword = password;
                UriParameter = new MedilinkPHParameter { ClaimNumber = requestKey };

                Client = new GetClaimDetails()
                    .CreateRequestHeader(RequestHeader).CreateUriParameters(UriParameter);

                var response = await Client.RequestApi();
                var jsonContent = response.Content.ReadAsStringAsync();

                // On failure this returns a default-constructed ClaimDetails, not null. A null
                // check on the result therefore does not reveal a failed request, while a JSON
                // null body on success does produce null.
                if (!response.IsSuccessStatusCode)
                    return new ClaimDetails();

                var result = JsonConvert.DeserializeObject<ClaimDetails>(jsonContent.Result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex);
                throw ex;
            }
        }//END

        /// <summary>
        /// Lists the doctors recorded on the claim named by requestKey. A non-success status gives
        /// an empty list.
        /// </summary>
        public async Task<List<ClaimDoctor>> GetClaimDoctors(string userName, string password, string requestKey)
        {
            try
            {
                RequestHeader.MLUserName = userName;
                RequestHeader.MLPassword = password;
                UriParameter = new MedilinkPHParameter { ClaimNumber = requestKey };

                Client = new GetClaimDoctors()
                    .CreateRequestHeader(RequestHeader).CreateUriParameters(UriParameter);

                var response = await Client.RequestApi();
                var jsonContent = response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                    return new List<ClaimDoctor>();

                var result = JsonConvert.DeserializeObject<List<ClaimDoctor>>(jsonContent.Result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex);
                throw ex;
            }
        }//END

        /// <summary>
        /// Lists support documents for a claim by ClaimNumber. GetResubmitClaimSupportDocs returns
        /// the same ClaimSupportDoc type but sends the key as DefaultParameter.RequestKey instead.
        /// </summary>
        public async Task<List<ClaimSupportDoc>> GetClaimSupportDocs(string userName, string password, string requestKey)
        {
            try
            {
                RequestHeader.MLUserName = userName;
                RequestHeader.MLPassword = password;
                UriParameter = new MedilinkPHParameter { ClaimNumber = requestKey };

                Client = new GetClaimSupportDocs()
                    .CreateRequestHeader(RequestHeader).CreateUriParameters(UriParameter);

                var response = await Client.RequestApi();
                var jsonContent = response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                    return new List<ClaimSupportDoc>();

                var result = JsonConvert.DeserializeObject<List<ClaimSupportDoc>>(jsonContent.Result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex);
                throw ex;
            }
        }//END

        /// <summary>
        /// Fetches a plain list of strings with no key. Each JSON array element must be a string or
        /// null for deserialization to succeed.
        /// </summary>
        public async Task<List<String>> GetHMOType(string userName, string password)
        {
            try
            {
                RequestHeader.MLUserName = userName;
                RequestHeader.MLPassword = password;

                Client = new GetHMOType()
                .CreateRequestHeader(RequestHeader).CreateUriParameters(UriParameter);

                var response = await Client.RequestApi();
                var jsonContent = response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                    return new List<String>();

                var result = JsonConvert.DeserializeObject<List<String>>(jsonContent.Result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex);
                throw ex;
            }
        }//END

        /// <summary>
        /// Fetches the diagnostic type list with no key, sending the UriParameter left by the
        /// previous call.
        /// </summary>
        public async Task<List<Diagnostic>> GetDiagnosticTypeList(string userName, string password)
        {
            try
            {
                RequestHeader.MLUserName = userName;
                RequestHeader.MLPassword = password;

                Client = new GetDiagnosticTypeList()
                  .CreateRequestHeader(RequestHeader).CreateUriParameters(UriParameter);

                var response = await Client.RequestApi();
                var jsonContent = response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                    return new List<Diagnostic>();

                var result = JsonConvert.DeserializeObject<List<Diagnostic>>(jsonContent.Result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex);
                throw ex;
            }
        }//END

        /// <summary>
        /// Looks up one ICD record by code and returns an empty ICD object on a non-success status.
        /// </summary>
        public async Task<ICD> GetICDbyICDCode(string userName, string password, string requestKey)
        {
            try
            {
                RequestHeader.MLUserName = userName;
                RequestHeader.MLPassword = password;
                // Code lookups use DefaultParameter.RequestKey rather than a claim number. Any
                // ClaimNumber set earlier is dropped from UriParameter here.
                UriParameter = new DefaultParameter { RequestKey = requestKey };

                Client = new GetICDbyICDCode()
                    .CreateRequestHeader(RequestHeader).CreateUriParameters(UriParameter);

                var response = await Client.RequestApi();
                var jsonContent = response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                    return new ICD();

                var result = JsonConvert.DeserializeObject<ICD>(jsonContent.Result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex);
                throw ex;
            }
        }//END

        /// <summary>
        /// Reads member eligibility no-response documents for the claim number in requestKey. The
        /// result is an empty list on a non-success status.
        /// </summary>
        public async Task<List<MemberEligNoResponseDoc>> GetMemberEligNoResponseDoc(string userName, string password, string requestKey)
        {
            try
            {
                RequestHeader.MLUserName = userName;
                RequestHeader.MLPassword = password;
                UriParameter = new MedilinkPHParameter { ClaimNumber = requestKey };

                Client = new GetMemberEligNoResponseDoc()
                    .CreateRequestHeader(RequestHeader).CreateUriParameters(UriParameter);

                var response = await Client.RequestApi();
                var jsonContent = response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                    return new List<MemberEligNoResponseDoc>();

                var result = JsonConvert.DeserializeObject<List<MemberEligNoResponseDoc>>(jsonContent.Result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex);
                throw ex;
            }
        }//END

        /// <summary>
        /// Fetches membership types without a key. As with the other no-key lookups, the
        /// credentials passed here stay on the header afterwards.
        /// </summary>
        public async Task<List<MemberType>> GetMembershipType(string userName, string password)
        {
            try
            {
                RequestHeader.MLUserName = userName;
                RequestHeader.MLPassword = password;

                Client = new GetMembershipType()
                .CreateRequestHeader(RequestHeader).CreateUriParameters(UriParameter);

                var response = await Client.RequestApi();
                var jsonContent = response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                    return new List<MemberType>();

                var result = JsonConvert.DeserializeObject<List<MemberType>>(jsonContent.Result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex);
                throw ex;
            }
        }//END

        /// <summary>
        /// Fetches patient disposition values without a key, returning an empty list unless the
        /// status is 2xx.
        /// </summary>
        public async Task<List<PatientDisposition>> GetPatientDisposition(string userName, string password)
        {
            try
            {
                RequestHeader.MLUserName = userName;
                RequestHeader.MLPassword = password;

                Client = new GetPatientDisposition()
                .CreateRequestHeader(RequestHeader).CreateUriParameters(UriParameter);

                var response = await Client.RequestApi();
                var jsonContent = response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                    return new List<PatientDisposition>();

                var result = JsonConvert.DeserializeObject<List<PatientDisposition>>(jsonContent.Result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex);
                throw ex;
            }
        }//END

        /// <summary>
        /// Reads the receipt header rows for a claim. The requestKey is carried as
        /// MedilinkPHParameter.ClaimNumber.
        /// </summary>
        public async Task<List<ClaimReceiptHeader>> GetPHClaimReceiptHeader(string userName, string password, string requestKey)
        {
            try
            {
                RequestHeader.MLUserName = userName;
                RequestHeader.MLPassword = password;
                UriParameter = new MedilinkPHParameter { ClaimNumber = requestKey };

                Client = new GetPHClaimReceiptHeader()
                    .CreateRequestHeader(RequestHeader).CreateUriParameters(UriParameter);

                var response = await Client.RequestApi();
                var jsonContent = response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                    return new List<ClaimReceiptHeader>();

                var result = JsonConvert.DeserializeObject<List<ClaimReceiptHeader>>(jsonContent.Result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex);
                throw ex;
            }
        }//END

        /// <summary>
        /// Reads receipt items for a claim. Unlike most lookups, it writes the failed response body
        /// to debug output before returning the empty list.
        /// </summary>
        public async Task<List<PHClaimReceiptItem>> GetPHClaimReceiptItems(string userName, string password, string requestKey)
        {
            try
            {
                RequestHeader.MLUserName = userName;
                RequestHeader.MLPassword = password;
                UriParameter = new MedilinkPHParameter { ClaimNumber = requestKey };

                Client = new GetPHClaimReceiptItems()
                    .CreateRequestHeader(RequestHeader).CreateUriParameters(UriParameter);

                var response = await Client.RequestApi();
                var jsonContent = response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                {
                    // Debug.Print is compiled only when DEBUG is defined. In other builds the
                    // whole call, including the blocking .Result read, is left out.
                    Debug.Print(jsonContent.Result);
                    return new List<PHClaimReceiptItem>();
                }

                var result = JsonConvert.DeserializeObject<List<PHClaimReceiptItem>>(jsonContent.Result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex);
                throw ex;
            }
        }//END

        /// <summary>
        /// Fetches document types without a key and deserializes them into DocumentType objects.
        /// </summary>
        public async Task<List<DocumentType>> GetPHDocumentType(string userName, string password)
        {
            try
            {
                RequestHeader.MLUserName = userName;
                RequestHeader.MLPassword = password;

                Client = new GetPHDocumentType()
                .CreateRequestHeader(RequestHeader).CreateUriParameters(UriParameter);

                var response = await Client.RequestApi();
                var jsonContent = response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                    return new List<DocumentType>();

                var result = JsonConvert.DeserializeObject<List<DocumentType>>(jsonContent.Result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex);
                throw ex;
            }
        }//END

        /// <summary>
        /// Fetches relationship values without a key, returning an empty list on a non-success
        /// status.
        /// </summary>
        public async Task<List<Relationship>> GetRelationshipList(string userName, string password)
        {
            try
            {
                RequestHeader.MLUserName = userName;
                RequestHeader.MLPassword = password;

                Client = new GetRelationshipList()
                .CreateRequestHeader(RequestHeader).CreateUriParameters(UriParameter);

                var response = await Client.RequestApi();
                var jsonContent = response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                    return new List<Relationship>();

                var result = JsonConvert.DeserializeObject<List<Relationship>>(jsonContent.Result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex);
                throw ex;
            }
        }//END

        /// <summary>
        /// Returns returned-claim detail rows for the key passed as DefaultParameter.RequestKey.
        /// The result is an empty list on failure.
        /// </summary>
        public async Task<List<ReturnClaimDetails>> ReturnedClaimDetail(string userName, string password, string requestKey)
        {
            try
            {
                RequestHeader.MLUserName = userName;
                RequestHeader.MLPassword = password;
                UriParameter = new DefaultParameter { RequestKey = requestKey };

                Client = new ReturnedClaimDetail()
                    .CreateRequestHeader(RequestHeader).CreateUriParameters(UriParameter);

                var response = await Client.RequestApi();
                var jsonContent = response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                    return new List<ReturnClaimDetails>();

                var result = JsonConvert.DeserializeObject<List<ReturnClaimDetails>>(jsonContent.Result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex);
                throw ex;
            }
        }//END

        /// <summary>
        /// Looks up one RVS record by code through DefaultParameter.RequestKey. It returns a
        /// default RVS object rather than null on a non-success status.
        /// </summary>
        public async Task<RVS> GetRVSbyRVSCode(string userName, string password, string requestKey)
        {
            try
            {
                RequestHeader.MLUserName = userName;
                RequestHeader.MLPassword = password;
                UriParameter = new DefaultParameter { RequestKey = requestKey };

                Client = new GetRVSbyRVSCode()
                    .CreateRequestHeader(RequestHeader).CreateUriParameters(UriParameter);

                var response = await Client.RequestApi();
                var jsonContent = response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                    return new RVS();

                var result = JsonConvert.DeserializeObject<RVS>(jsonContent.Result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex);
                throw ex;
            }
        }//END

        /// <summary>
        /// Lists support documents for a resubmission. The key is sent as RequestKey, so the same
        /// string yields a different query than GetClaimSupportDocs, which sends ClaimNumber.
        /// </summary>
        public async Task<List<ClaimSupportDoc>> GetResubmitClaimSupportDocs(string userName, string password, string requestKey)
        {
            try
            {
                RequestHeader.MLUserName = userName;
                RequestHeader.MLPassword = password;
                UriParameter = new DefaultParameter { RequestKey = requestKey };

                Client = new GetResubmitClaimSupportDocs()
                    .CreateRequestHeader(RequestHeader).CreateUriParameters(UriParameter);

                var response = await Client.RequestApi();
                var jsonContent = response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                    return new List<ClaimSupportDoc>();

                var result = JsonConvert.DeserializeObject<List<ClaimSupportDoc>>(jsonContent.Result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex);
                throw ex;
            }
        }//END

        /// <summary>
        /// Asks whether the item named by requestKey was already resubmitted. The request class is
        /// spelled IsAlreadyResubmitted and the result model IsAlreadyReSubmitted, and a failed
        /// status gives a default instance of the model.
        /// </summary>
        public async Task<IsAlreadyReSubmitted> IsAlreadyReSubmitted(string userName, string password, string requestKey)
        {
            try
            {
                RequestHeader.MLUserName = userName;
                RequestHeader.MLPassword = password;
                UriParameter = new DefaultParameter { RequestKey = requestKey };

                Client = new IsAlreadyResubmitted()
                    .CreateRequestHeader(RequestHeader).CreateUriParameters(UriParameter);

                var response = await Client.RequestApi();
                var jsonContent = response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                    return new IsAlreadyReSubmitted();

                var result = JsonConvert.DeserializeObject<IsAlreadyReSubmitted>(jsonContent.Result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex);
                throw ex;
            }
        }//END

        /// <summary>
        /// Reads the server's current time as a DateTime, with 1900-01-01 standing for any failure.
        /// Credentials are not set and CreateUriParameters is not called, so only the header as it
        /// currently stands is sent.
        /// </summary>
        public async Task<DateTime> GetPHICDateTime()
        {
            try
            {
                Client = new PHICDateTime()
                  .CreateRequestHeader(RequestHeader);

                var response = await Client.RequestApi();
                var jsonContent = response.Content.ReadAsStringAsync();

                // A non-success status produces the same 1900-01-01 sentinel as an unparseable
                // reply. Callers compare against that value rather than catching an error.
                if (!response.IsSuccessStatusCode)
                    return new DateTime(1900, 1, 1);

                // The body must be a JSON string literal. Newtonsoft removes the quotes and
                // escapes before the text is parsed as a date, and a body that is not valid JSON
                // throws into the general catch.
                var responseContent = JsonConvert.DeserializeObject<string>(jsonContent.Result);
                // The list is tried in order and the first exact match wins. "M/d/yyyy h:mm:ss tt"
                // covers single-digit months, days and hours with an AM/PM marker. "MM/dd/yyyy
                // HH:mm:ss" has no marker, reads 24-hour time and needs two-digit fields. Any
                // other shape falls through to the 1900-01-01 value.
                var dateFormats = new string[] { "M/d/yyyy h:mm:ss tt", "M/d/yyyy h:mm tt", "MM/dd/yyyy HH:mm:ss", "M/d/yyyy H:mm:ss", "M/d/yyyy hh:mm tt", "M/d/yyyy hh tt", "M/d/yyyy H:mm", "M/d/yyyy H:mm", "MM/dd/yyyy HH:mm", "M/dd/yyyy HH:mm" };
                DateTime result;
                // With en-US, the tt specifier reads AM and PM. DateTimeStyles.None rejects
                // leading or trailing spaces, so a value such as 2:05:09 PM followed by a space
                // falls through to the sentinel. A parsed value has Kind Unspecified because no
                // offset is read.
                bool validateDateTime = DateTime.TryParseExact(responseContent, dateFormats, new CultureInfo("en-US"), DateTimeStyles.None, out result);

                return validateDateTime ? result : new DateTime(1900, 1, 1);

            }
            catch (HttpRequestException httpEx)
            {
                // Connection-level failures are logged as information with the inner exception's
                // message. They then become the sentinel, so an unreachable server looks to
                // callers like an unparseable reply.
                Logger.Instance.Information("GetPHICDateTime", LoggerAction.REQUEST.ToString(), httpEx.InnerException.Message);
                return new DateTime(1900, 1, 1);
            }
            catch (Exception ex)
            {
                // Every other exception, including a JSON reader error from the deserialize step,
                // is still logged as an error and rethrown.
                Logger.Instance.Error(ex);
                throw ex;
            }
        }//END

        /// <summary>
        /// Reads the CF2 doctor rows for the claim number in requestKey. The element type is
        /// Cf2DoctorsResponse, which differs from the ClaimDoctor type returned by GetClaimDoctors.
        /// </summary>
        public async Task<List<Cf2DoctorsResponse>> GetCF2Doctors(string userName, string password, string requestKey)
        {
            try
            {
                RequestHeader.MLUserName = userName;
                RequestHeader.MLPassword = password;
                UriParameter = new MedilinkPHParameter { ClaimNumber = requestKey };

                Client = new GetCF2Doctors()
                    .CreateRequestHeader(RequestHeader).CreateUriParameters(UriParameter);

                var response = await Client.RequestApi();
                var jsonContent = response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                    return new List<Cf2DoctorsResponse>();

                var result = JsonConvert.DeserializeObject<List<Cf2DoctorsResponse>>(jsonContent.Result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex);
                throw ex;
            }
        }//END

        /// <summary>
        /// Reads CF2 final diagnosis rows for a claim. The key is passed as
        /// MedilinkPHParameter.ClaimNumber.
        /// </summary>
        public async Task<List<Cf2FinalDiagnosisResponse>> GetCF2FinalDiagnosis(string userName, string password, string requestKey)
        {
            try
            {
                RequestHeader.MLUserName = userName;
                RequestHeader.MLPassword = password;
                UriParameter = new MedilinkPHParameter { ClaimNumber = requestKey };

                Client = new GetCF2FinalDiagnosis()
                    .CreateRequestHeader(RequestHeader).CreateUriParameters(UriParameter);

                var response = await Client.RequestApi();
                var jsonContent = response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                    return new List<Cf2FinalDiagnosisResponse>();

                var result = JsonConvert.DeserializeObject<List<Cf2FinalDiagnosisResponse>>(jsonContent.Result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex);
                throw ex;
            }
        }//END

        /// <summary>
        /// Reads CF3 course-in-the-ward rows for a claim. On failure it prints the response body in
        /// debug builds before returning an empty list.
        /// </summary>
        public async Task<List<Cf3CourseWardResponse>> GetCF3CourseWard(string userName, string password, string requestKey)
        {
            try
            {
                RequestHeader.MLUserName = userName;
                RequestHeader.MLPassword = password;
                UriParameter = new MedilinkPHParameter { ClaimNumber = requestKey };

                Client = new GetCF3CourseWard()
                    .CreateRequestHeader(RequestHeader).CreateUriParameters(UriParameter);

                var response = await Client.RequestApi();
                var jsonContent = response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                {
                    // This forces the pending body read to finish only in builds where DEBUG is
                    // defined.
                    Debug.Print(jsonContent.Result);
                    return new List<Cf3CourseWardResponse>();
                }

                var result = JsonConvert.DeserializeObject<List<Cf3CourseWardResponse>>(jsonContent.Result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex);
                throw ex;
            }
        }//END

        /// <summary>
        /// Reads CF3 criteria rows for the claim number in requestKey, with an empty list on a
        /// non-success status.
        /// </summary>
        public async Task<List<Cf3CriteriaResponse>> GetCF3Criteria(string userName, string password, string requestKey)
        {
            try
            {
                RequestHeader.MLUserName = userName;
                RequestHeader.MLPassword = password;
                UriParameter = new MedilinkPHParameter { ClaimNumber = requestKey };

                Client = new GetCF3Criteria()
                    .CreateRequestHeader(RequestHeader).CreateUriParameters(UriParameter);

                var response = await Client.RequestApi();
                var jsonContent = response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                    return new List<Cf3CriteriaResponse>();

                var result = JsonConvert.DeserializeObject<List<Cf3CriteriaResponse>>(jsonContent.Result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex);
                throw ex;
            }
        }//END

        /// <summary>
        /// Reads CF3 DRGMED particulars for a claim and deserializes them into
        /// Cf3ParticularsDRGMEDResponse objects.
        /// </summary>
        public async Task<List<Cf3ParticularsDRGMEDResponse>> GetCF3ParticularsDRGMED(string userName, string password, string requestKey)
        {
            try
            {
                RequestHeader.MLUserName = userName;
                RequestHeader.MLPassword = password;
                UriParameter = new MedilinkPHParameter { ClaimNumber = requestKey };

                Client = new GetCF3ParticularsDRGMED()
                    .CreateRequestHeader(RequestHeader).CreateUriParameters(UriParameter);

                var response = await Client.RequestApi();
                var jsonContent = response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                    return new List<Cf3ParticularsDRGMEDResponse>();

                var result = JsonConvert.DeserializeObject<List<Cf3ParticularsDRGMEDResponse>>(jsonContent.Result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex);
                throw ex;
            }
        }//END

        /// <summary>
        /// Reads CF3 XLSO particulars for a claim. It follows the same ClaimNumber flow as the
        /// other CF3 lookups.
        /// </summary>
        public async Task<List<Cf3ParticularsXLSOResponse>> GetCF3ParticularsXLSO(string userName, string password, string requestKey)
        {
            try
            {
                RequestHeader.MLUserName = userName;
                RequestHeader.MLPassword = password;
                UriParameter = new MedilinkPHParameter { ClaimNumber = requestKey };

                Client = new GetCF3ParticularsXLSO()
                    .CreateRequestHeader(RequestHeader).CreateUriParameters(UriParameter);

                var response = await Client.RequestApi();
                var jsonContent = response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                    return new List<Cf3ParticularsXLSOResponse>();

                var result = JsonConvert.DeserializeObject<List<Cf3ParticularsXLSOResponse>>(jsonContent.Result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex);
                throw ex;
            }
        }//END

        /// <summary>
        /// Posts a delete request as a JSON body. This method sets neither credentials nor
        /// UriParameter, so the header keeps whatever user and password the last credential-setting
        /// call wrote.
        /// </summary>
        public async Task<string> DeleteResubmitDocument(Models.eClaims.Request.Body.DeleteRequiredDocument param)
        {
            try
            {
                // SerializeObject with default settings writes every public property of the model,
                // and null properties appear as JSON null.
                string request = JsonConvert.SerializeObject(param);
                Client = new DeleteResubmitDocument()
                .CreateRequestHeader(RequestHeader).CreateJsonBody(request);

                var response = await Client.RequestApi();
                var jsonContent = response.Content.ReadAsStringAsync();

                // String.Empty signals a non-success status. A successful reply that is the JSON
                // literal null gives null instead.
                if (!response.IsSuccessStatusCode)
                    return string.Empty;

                // The reply must be a JSON string. An object or array body cannot become a string,
                // so it throws into the catch.
                var result = JsonConvert.DeserializeObject<string>(jsonContent.Result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex);
                throw ex;
            }
        }//END

        /// <summary>
        /// Posts admission and discharge dates and returns the typed response model. Both names are
        /// fully qualified because the request class, the response model and this method all share
        /// the name SaveAdmissionDischargeDate.
        /// </summary>
        public async Task<Models.Medilink.Response.SaveAdmissionDischargeDate> SaveAdmissionDischargeDate(Models.Medilink.Request.Body.AdmissionDischargeDate param)
        {
            try
            {
                string request = JsonConvert.SerializeObject(param);
                Client = new MedSys.API.Medilink.Request.SaveAdmissionDischargeDate()
                .CreateRequestHeader(RequestHeader).CreateJsonBody(request);

                var response = await Client.RequestApi();
                var jsonContent = response.Content.ReadAsStringAsync();

                // On failure this returns a default-constructed response model, so its fields keep
                // their default values instead of the call throwing.
                if (!response.IsSuccessStatusCode)
                    return new Models.Medilink.Response.SaveAdmissionDischargeDate();

                var result = JsonConvert.DeserializeObject<Models.Medilink.Response.SaveAdmissionDischargeDate>(jsonContent.Result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex);
                throw ex;
            }
        }//END

        /// <summary>
        /// Posts a resubmission document model as JSON and returns the server's string reply, or
        /// String.Empty on a non-success status.
        /// </summary>
        public async Task<string> SaveResubmitDocument(Models.eClaims.Request.Body.SaveRequiredDocument param)
        {
            try
            {
                string request = JsonConvert.SerializeObject(param);
                Client = new SaveResubmitDocument()
                .CreateRequestHeader(RequestHeader).CreateJsonBody(request);

                var response = await Client.RequestApi();
                var jsonContent = response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                    return string.Empty;

                var result = JsonConvert.DeserializeObject<string>(jsonContent.Result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex);
                throw ex;
            }
        }//END

        /// <summary>
        /// Posts claim support document data. Unlike GetClaimSupportDocs, it takes no credentials
        /// of its own and relies on those already on the header.
        /// </summary>
        public async Task<string> SaveClaimSupportDocs(Models.Medilink.Request.Body.ClaimSupportDocs param)
        {
            try
            {
                string request = JsonConvert.SerializeObject(param);
                Client = new SaveClaimSupportDocs()
                .CreateRequestHeader(RequestHeader).CreateJsonBody(request);

                var response = await Client.RequestApi();
                var jsonContent = response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                    return string.Empty;

                var result = JsonConvert.DeserializeObject<string>(jsonContent.Result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex);
                throw ex;
            }
        }//END

        /// <summary>
        /// Posts CF2 final ICD data as a JSON body. The reply is deserialized as a string, with
        /// String.Empty when the status is not 2xx.
        /// </summary>
        public async Task<string> SaveCF2FinalICD(Models.Medilink.Request.Body.CF2FinalICD param)
        {
            try
            {
                string request = JsonConvert.SerializeObject(param);
                Client = new SaveCF2FinalICD()
                .CreateRequestHeader(RequestHeader).CreateJsonBody(request);

                var response = await Client.RequestApi();
                var jsonContent = response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                    return string.Empty;

                var result = JsonConvert.DeserializeObject<string>(jsonContent.Result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex);
                throw ex;
            }
        }//END

        /// <summary>
        /// Posts CF2 doctor data with the header's current credentials and returns the string
        /// reply.
        /// </summary>
        public async Task<string> SaveCF2Doctors(Models.Medilink.Request.Body.CF2Doctors param)
        {
            try
            {
                string request = JsonConvert.SerializeObject(param);
                Client = new SaveCF2Doctors()
                .CreateRequestHeader(RequestHeader).CreateJsonBody(request);

                var response = await Client.RequestApi();
                var jsonContent = response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                    return string.Empty;

                var result = JsonConvert.DeserializeObject<string>(jsonContent.Result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex);
                throw ex;
            }
        }//END

        /// <summary>
        /// Posts CF2 final diagnosis data. A reply body that is not a JSON string throws, and the
        /// exception is logged and rethrown.
        /// </summary>
        public async Task<string> SaveCF2FinalDiagnosis(Models.Medilink.Request.Body.CF2FinalDiagnosis param)
        {
            try
            {
                string request = JsonConvert.SerializeObject(param);
                Client = new SaveCF2FinalDiagnosis()
                .CreateRequestHeader(RequestHeader).CreateJsonBody(request);

                var response = await Client.RequestApi();
                var jsonContent = response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                    return string.Empty;

                var result = JsonConvert.DeserializeObject<string>(jsonContent.Result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex);
                throw ex;
            }
        }//END

        /// <summary>
        /// Posts CF2 final RVS data as serialized JSON. A non-success status gives String.Empty.
        /// </summary>
        public async Task<string> SaveCF2FinalRVS(Models.Medilink.Request.Body.CF2FinalRVS param)
        {
            try
            {
                string request = JsonConvert.SerializeObject(param);
                Client = new SaveCF2FinalRVS()
                .CreateRequestHeader(RequestHeader).CreateJsonBody(request);

                var response = await Client.RequestApi();
                var jsonContent = response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                    return string.Empty;

                var result = JsonConvert.DeserializeObject<string>(jsonContent.Result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex);
                throw ex;
            }
        }//END

        /// <summary>
        /// Posts CF2 procedure data. UriParameter is left untouched, so it still holds the previous
        /// call's value, but only the JSON body is attached to this request.
        /// </summary>
        public async Task<string> SaveCF2Procedures(Models.Medilink.Request.Body.CF2Procedures param)
        {
            try
            {
                string request = JsonConvert.SerializeObject(param);
                Client = new SaveCF2Procedures()
                .CreateRequestHeader(RequestHeader).CreateJsonBody(request);

                var response = await Client.RequestApi();
                var jsonContent = response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                    return string.Empty;

                var result = JsonConvert.DeserializeObject<string>(jsonContent.Result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex);
                throw ex;
            }
        }//END

        /// <summary>
        /// Posts CF3 criteria data and returns the server's string reply.
        /// </summary>
        public async Task<string> SaveCF3Criteria(Models.Medilink.Request.Body.CF3Criteria param)
        {
            try
            {
                string request = JsonConvert.SerializeObject(param);
                Client = new SaveCF3Criteria()
                .CreateRequestHeader(RequestHeader).CreateJsonBody(request);

                var response = await Client.RequestApi();
                var jsonContent = response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                    return string.Empty;

                var result = JsonConvert.DeserializeObject<string>(jsonContent.Result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex);
                throw ex;
            }
        }//END

        /// <summary>
        /// Posts CF3 XLSO particulars as a JSON body, returning String.Empty on a non-success
        /// status.
        /// </summary>
        public async Task<string> SaveCF3ParticularsXLSO(Models.Medilink.Request.Body.CF3ParticularsXLSO param)
        {
            try
            {
                string request = JsonConvert.SerializeObject(param);
                Client = new SaveCF3ParticularsXLSO()
                .CreateRequestHeader(RequestHeader).CreateJsonBody(request);

                var response = await Client.RequestApi();
                var jsonContent = response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                    return string.Empty;

                var result = JsonConvert.DeserializeObject<string>(jsonContent.Result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex);
                throw ex;
            }
        }//END

        /// <summary>
        /// Posts CF3 DRGMED particulars with the credentials currently on the header.
        /// </summary>
        public async Task<string> SaveCF3ParticularsDRGMED(Models.Medilink.Request.Body.CF3ParticularsDRGMED param)
        {
            try
            {
                string request = JsonConvert.SerializeObject(param);
                Client = new SaveCF3ParticularsDRGMED()
                .CreateRequestHeader(RequestHeader).CreateJsonBody(request);

                var response = await Client.RequestApi();
                var jsonContent = response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                    return string.Empty;

                var result = JsonConvert.DeserializeObject<string>(jsonContent.Result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex);
                throw ex;
            }
        }//END

        /// <summary>
        /// Posts a claim model as JSON and returns the server's string reply, or String.Empty on a
        /// non-success status.
        /// </summary>
        public async Task<string> SavePHClaim(Models.Medilink.Request.Body.PHClaim param)
        {
            try
            {
                string request = JsonConvert.SerializeObject(param);
                Client = new SavePHClaim()
                .CreateRequestHeader(RequestHeader).CreateJsonBody(request);

                var response = await Client.RequestApi();
                var jsonContent = response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                    return string.Empty;

                var result = JsonConvert.DeserializeObject<string>(jsonContent.Result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex);
                throw ex;
            }
        }//END

        /// <summary>
        /// Posts a receipt header model and returns the string reply deserialized from JSON.
        /// </summary>
        public async Task<string> SavePHClaimReceiptHeader(Models.Medilink.Request.Body.PHClaimReceiptHeader param)
        {
            try
            {
                string request = JsonConvert.SerializeObject(param);
                Client = new SavePHClaimReceiptHeader()
                .CreateRequestHeader(RequestHeader).CreateJsonBody(request);

                var response = await Client.RequestApi();
                var jsonContent = response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                    return string.Empty;

                var result = JsonConvert.DeserializeObject<string>(jsonContent.Result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex);
                throw ex;
            }
        }//END

        /// <summary>
        /// Posts receipt items as a single serialized body model, with the same failure handling as
        /// the other Save methods.
        /// </summary>
        public async Task<string> SaveReceiptItems(Models.Medilink.Request.Body.ReceiptItems param)
        {
            try
            {
                string request = JsonConvert.SerializeObject(param);
                Client = new SaveReceiptItems()
                .CreateRequestHeader(RequestHeader).CreateJsonBody(request);

                var response = await Client.RequestApi();
                var jsonContent = response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                    return string.Empty;

                var result = JsonConvert.DeserializeObject<string>(jsonContent.Result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex);
                throw ex;
            }
        }//END

        /// <summary>
        /// Searches claims with filters taken from the caller's model. The credentials are taken
        /// from the model instead of separate arguments.
        /// </summary>
        public async Task<List<ClaimsInquiry>> SearchClaimsInquiry(Models.Medilink.Request.Uri.ClaimsInquiryParameter param)
        {
            try
            {
                RequestHeader.MLUserName = param.MLUserName;
                RequestHeader.MLPassword = param.MLPassword;
                // Only these eleven fields are copied into the request-side parameter type of the
                // same name, which is fully qualified to tell it apart from the model received
                // here. Any other data on the caller's model does not reach the request.
                UriParameter = new MedSys.API.Medilink.Models.UriParameters.ClaimsInquiryParameter
                {
                    RequestType = param.RequestType,
                    PatientFirstName = param.PatientFirstName,
                    PatientLastName = param.PatientLastName,
                    TrackingNumber = param.TrackingNumber,
                    MemberPIN = param.MemberPIN,
                    ClaimSeriesLhio = param.ClaimSeriesLhio,
                    VoucherNo = param.VoucherNo,
                    ReceiptTicketNo = param.ReceiptTicketNo,
                    DateFrom = param.DateFrom,
                    DateTo = param.DateTo,
                    ClaimStatus = param.ClaimStatus
                };

                Client = new SearchClaimsInquiry()
                .CreateRequestHeader(RequestHeader).CreateUriParameters(UriParameter);

                var response = await Client.RequestApi();
                var jsonContent = response.Content.ReadAsStringAsync();

                // A non-success status gives an empty list, which looks the same as a search that
                // matched nothing.
                if (!response.IsSuccessStatusCode)
                    return new List<ClaimsInquiry>();

                var result = JsonConvert.DeserializeObject<List<ClaimsInquiry>>(jsonContent.Result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex);
                throw ex;
            }

        }//END

        /// <summary>
        /// Searches claims by tracking number, member PIN and patient name. Those four fields, plus
        /// the credentials, are taken from the caller's model.
        /// </summary>
        public async Task<List<PHClaimResponse>> SearchPHClaim(Models.Medilink.Request.Uri.PHClaimParameter param)
        {
            try
            {
                RequestHeader.MLUserName = param.MLUserName;
                RequestHeader.MLPassword = param.MLPassword;
                UriParameter = new MedSys.API.Medilink.Models.UriParameters.PHClaimParameter
                {
                    TrackingNumber = param.TrackingNumber,
                    MemberPIN = param.MemberPIN,
                    PatientFirstName = param.PatientFirstName,
                    PatientLastName = param.PatientLastName
                };

                Client = new SearchPHClaim()
                .CreateRequestHeader(RequestHeader).CreateUriParameters(UriParameter);

                var response = await Client.RequestApi();
                var jsonContent = response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                    return new List<PHClaimResponse>();

                var result = JsonConvert.DeserializeObject<List<PHClaimResponse>>(jsonContent.Result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex);
                throw ex;
            }

        }//END

        /// <summary>
        /// Triggers a resubmission through URI parameters, with the key in
        /// DefaultParameter.RequestKey. It returns the server's string reply, or String.Empty on a
        /// non-success status.
        /// </summary>
        public async Task<string> ReSubmitClaim(string userName, string password, string requestKey)
        {
            try
            {
                RequestHeader.MLUserName = userName;
                RequestHeader.MLPassword = password;
                UriParameter = new DefaultParameter { RequestKey = requestKey };

                Client = new ReSubmitClaim()
                    .CreateRequestHeader(RequestHeader).CreateUriParameters(UriParameter);

                var response = await Client.RequestApi();
                var jsonContent = response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                    return string.Empty;

                var result = JsonConvert.DeserializeObject<string>(jsonContent.Result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex);
                throw ex;
            }

        }//END

        /// <summary>
        /// Posts the SubmitClaimsV2 model through the SubmitClaimV1 request class. On success it
        /// returns the server's string reply.
        /// </summary>
        public async Task<string> SubmitClaimV1(Models.eClaims.Request.SubmitClaimsV2 param)
        {
            try
            {
                string request = JsonConvert.SerializeObject(param);
                Client = new SubmitClaimV1()
                .CreateRequestHeader(RequestHeader).CreateJsonBody(request);

                var response = await Client.RequestApi();
                var jsonContent = response.Content.ReadAsStringAsync();

                // Unlike the Save methods, failure returns the status line's reason text, for
                // example Bad Request for a 400. A non-empty result is therefore not proof that
                // the claim was accepted.
                if (!response.IsSuccessStatusCode)
                {
                    return response.ReasonPhrase;
                }

                var result = JsonConvert.DeserializeObject<string>(jsonContent.Result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex);
                throw ex;
            }
        }//END

        /// <summary>
        /// Posts a SubmitToEClaims body and returns the typed response. A non-success status gives
        /// a default-constructed SubmitToEClaimsResponse.
        /// </summary>
        public async Task<SubmitToEClaimsResponse> SubmitToEclaims(Models.Medilink.Request.Body.SubmitToEClaims param)
        {
            try
            {
                string request = JsonConvert.SerializeObject(param);
                Client = new SubmitToEclaims()
                .CreateRequestHeader(RequestHeader).CreateJsonBody(request);

                var response = await Client.RequestApi();
                var jsonContent = response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                    return new SubmitToEClaimsResponse();

                var result = JsonConvert.DeserializeObject<SubmitToEClaimsResponse>(jsonContent.Result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex);
                throw ex;
            }
        }//END

        /// <summary>
        /// Posts an UploadClaimSupportDocs model through the resubmission upload request.
        /// UploadClaimSupportDocs sends the same model type through a different request class.
        /// </summary>
        public async Task<string> UploadResubmitSupportDocs(Models.Medilink.Request.Body.UploadClaimSupportDocs param)
        {
            try
            {
                string request = JsonConvert.SerializeObject(param);
                Client = new UploadResubmitSupportDocs()
                .CreateRequestHeader(RequestHeader).CreateJsonBody(request);

                var response = await Client.RequestApi();
                var jsonContent = response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                    return string.Empty;

                var result = JsonConvert.DeserializeObject<string>(jsonContent.Result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex);
                throw ex;
            }
        }//END

        /// <summary>
        /// Posts support document uploads using the header's current credentials, with String.Empty
        /// on a non-success status.
        /// </summary>
        public async Task<string> UploadClaimSupportDocs(Models.Medilink.Request.Body.UploadClaimSupportDocs param)
        {
            try
            {
                string request = JsonConvert.SerializeObject(param);
                Client = new UploadClaimSupportDocs()
                .CreateRequestHeader(RequestHeader).CreateJsonBody(request);

                var response = await Client.RequestApi();
                var jsonContent = response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                    return string.Empty;

                var result = JsonConvert.DeserializeObject<string>(jsonContent.Result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex);
                throw ex;
            }
        }//END

        /// <summary>
        /// Checks the current header by sending the same MedilinkDateTime request that
        /// GetMedilinkDateTime uses. Only the status code decides the result: true for 2xx, false
        /// otherwise.
        /// </summary>
        public async Task<bool> ValidateToken()
        {
            try
            {
                Client = new MedilinkDateTime()
                    .CreateRequestHeader(RequestHeader);

                var response = await Client.RequestApi();
                var jsonContent = response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                    return false;

                return true;
            }
            catch (HttpRequestException httpEx)
            {
                // A connection failure is logged as information and reported as false, so an
                // unreachable server and a rejected token give the same answer.
                Logger.Instance.Information("ValidateToken", LoggerAction.REQUEST.ToString(), httpEx.InnerException.Message);
                return false;
            }
            catch (Exception ex)
            {
                // Any other exception is logged as an error and rethrown instead of becoming
                // false.
                Logger.Instance.Error(ex);
                throw ex;
            }

        }//END

        /// <summary>
        /// Requests an access token using only the current header. A non-success status gives a
        /// default APIAccessToken whose fields are unset.
        /// </summary>
        public async Task<APIAccessToken> GetAccessToken()
        {
            try
            {
                Client = new AccessToken()
                .CreateRequestHeader(RequestHeader);

                var response = await Client.RequestApi();
                var jsonContent = response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                    return new APIAccessToken();

                var result = JsonConvert.DeserializeObject<APIAccessToken>(jsonContent.Result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex);
                throw ex;
            }
        }//END

        /// <summary>
        /// Checks a doctor's accreditation for an admission window. The accreditation code and both
        /// dates, with the credentials, are copied from the caller's model.
        /// </summary>
        public async Task<DoctorsAccreditation> CheckDoctorsAccreditation(Models.eClaims.Request.Uri.DoctorsAccreditationParameter param)
        {
            try
            {
                RequestHeader.MLUserName = param.MLUserName;
                RequestHeader.MLPassword = param.MLPassword;
                UriParameter = new MedSys.API.Medilink.Models.UriParameters.DoctorsAccreditationParameter
                {
                    DoctorAccreCode = param.DoctorAccreCode,
                    AdmissionDate = param.AdmissionDate,
                    DischargeDate = param.DischargeDate
                };

                Client = new CheckDoctorsAccreditation()
                    .CreateRequestHeader(RequestHeader).CreateUriParameters(UriParameter);

                var response = await Client.RequestApi();
                var jsonContent = response.Content.ReadAsStringAsync();

                // The failed body is printed only in debug builds, and the caller receives a
                // default DoctorsAccreditation either way.
                if (!response.IsSuccessStatusCode)
                {
                    Debug.Print(jsonContent.Result);
                    return new DoctorsAccreditation();
                }
                    

                var result = JsonConvert.DeserializeObject<DoctorsAccreditation>(jsonContent.Result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex);
                throw ex;
            }
        }//END

        /// <summary>
        /// Posts an eligibility check as a JSON body through the request class
        /// CheckMemberElibility. A non-success status gives an empty Eligibility object.
        /// </summary>
        public async Task<Eligibility> CheckMemberEligibility(CheckEligibility checkEligibility)
        {
            try
            {
                string request = JsonConvert.SerializeObject(checkEligibility);
                Client = new CheckMemberElibility()
                .CreateRequestHeader(RequestHeader).CreateJsonBody(request);

                var response = await Client.RequestApi();
                var jsonContent = response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                    return new Eligibility();

                var result = JsonConvert.DeserializeObject<Eligibility>(jsonContent.Result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex);
                throw ex;
            }
        }//END

        /// <summary>
        /// Sends ten claim and patient fields as URI parameters, with credentials from the same
        /// model. The result is the server's string reply, or String.Empty on a non-success status.
        /// </summary>
        public async Task<string> CheckSinglePeriod(Models.eClaims.Request.Uri.SinglePeriodParameter param)
        {
            try
            {
                RequestHeader.MLUserName = param.MLUserName;
                RequestHeader.MLPassword = param.MLPassword;
                UriParameter = new MedSys.API.Medilink.Models.UriParameters.SinglePeriodParameter
                {
                    HospitalCode = param.HospitalCode,
                    PIN = param.PIN,
                    PatientIs = param.PatientIs,
                    PatientLastName = param.PatientLastName,
                    PatientFirstName = param.PatientFirstName,
                    AdmissionDate = param.AdmissionDate,
                    PhilhealthClaimType = param.PhilhealthClaimType,
                    ICDCodes = param.ICDCodes,
                    HighRVSs = param.HighRVSs,
                    CaseRateCode = param.CaseRateCode
                };

                Client = new CheckSinglePeriod()
                .CreateRequestHeader(RequestHeader).CreateUriParameters(UriParameter);

                var response = await Client.RequestApi();
                var jsonContent = response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                    return string.Empty;

                var result = JsonConvert.DeserializeObject<string>(jsonContent.Result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex);
                throw ex;
            }
        }//END

        /// <summary>
        /// Looks up a claim's status, sending requestKey as ClaimStatusParameter.ClaimSeriesLhio.
        /// Both ClaimStatus names are fully qualified so the request class and the response model
        /// are told apart.
        /// </summary>
        public async Task<Models.eClaims.Response.ClaimStatus> GetClaimStatus(string userName, string password, string requestKey)
        {
            try
            {
                RequestHeader.MLUserName = userName;
                RequestHeader.MLPassword = password;
                UriParameter = new ClaimStatusParameter { ClaimSeriesLhio = requestKey };

                Client = new MedSys.API.Medilink.Request.ClaimStatus()
                    .CreateRequestHeader(RequestHeader).CreateUriParameters(UriParameter);

                var response = await Client.RequestApi();
                var jsonContent = response.Content.ReadAsStringAsync();

                // A failed status returns a default response model, not null.
                if (!response.IsSuccessStatusCode)
                    return new Models.eClaims.Response.ClaimStatus();

                var result = JsonConvert.DeserializeObject<Models.eClaims.Response.ClaimStatus>(jsonContent.Result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex);
                throw ex;
            }

        }//END

        /// <summary>
        /// Looks up a claim series number by receipt ticket. The requestKey is sent as
        /// PHClaimSeriesNoParameter.ReceiptTicketNumber.
        /// </summary>
        public async Task<PHClaimSeriesNo> GetPHClaimSeriesNo(string userName, string password, string requestKey)
        {
            try
            {
                RequestHeader.MLUserName = userName;
                RequestHeader.MLPassword = password;
                UriParameter = new PHClaimSeriesNoParameter { ReceiptTicketNumber = requestKey };

                Client = new GetPHClaimSeriesNo()
                    .CreateRequestHeader(RequestHeader).CreateUriParameters(UriParameter);

                var response = await Client.RequestApi();
                var jsonContent = response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                    return new PHClaimSeriesNo();

                var result = JsonConvert.DeserializeObject<PHClaimSeriesNo>(jsonContent.Result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex);
                throw ex;
            }
        }//END

        /// <summary>
        /// Requests a transmittal number. The requestKey goes into
        /// TransmittalNoParameter.RequestType, not into a claim or voucher field.
        /// </summary>
        public async Task<string> GetTransmittalNo(string userName, string password, string requestKey)
        {
            try
            {
                RequestHeader.MLUserName = userName;
                RequestHeader.MLPassword = password;
                UriParameter = new TransmittalNoParameter { RequestType = requestKey };

                Client = new GetTransmittalNo()
                    .CreateRequestHeader(RequestHeader).CreateUriParameters(UriParameter);

                var response = await Client.RequestApi();
                var jsonContent = response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                    return string.Empty;

                var result = JsonConvert.DeserializeObject<string>(jsonContent.Result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex);
                throw ex;
            }
        }//END

        /// <summary>
        /// Lists claims on the voucher whose number is in requestKey, with an empty list on a
        /// non-success status.
        /// </summary>
        public async Task<List<VoucherClaim>> GetVoucherClaim(string userName, string password, string requestKey)
        {
            try
            {
                RequestHeader.MLUserName = userName;
                RequestHeader.MLPassword = password;
                UriParameter = new VoucherParameter { VoucherNo = requestKey };

                Client = new GetVoucherClaim()
                    .CreateRequestHeader(RequestHeader).CreateUriParameters(UriParameter);

                var response = await Client.RequestApi();
                var jsonContent = response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                    return new List<VoucherClaim>();

                var result = JsonConvert.DeserializeObject<List<VoucherClaim>>(jsonContent.Result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex);
                throw ex;
            }
        }//END

        /// <summary>
        /// Lists header rows for the voucher number in requestKey, sent as
        /// VoucherParameter.VoucherNo.
        /// </summary>
        public async Task<List<VoucherHeader>> GetVoucherHeader(string userName, string password, string requestKey)
        {
            try
            {
                RequestHeader.MLUserName = userName;
                RequestHeader.MLPassword = password;
                UriParameter = new VoucherParameter { VoucherNo = requestKey };

                Client = new GetVoucherHeader()
                    .CreateRequestHeader(RequestHeader).CreateUriParameters(UriParameter);

                var response = await Client.RequestApi();
                var jsonContent = response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                    return new List<VoucherHeader>();

                var result = JsonConvert.DeserializeObject<List<VoucherHeader>>(jsonContent.Result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex);
                throw ex;
            }

        }//END

        /// <summary>
        /// Lists payees for a voucher. It uses the same VoucherParameter as the other two voucher
        /// lookups.
        /// </summary>
        public async Task<List<VoucherPayee>> GetVoucherPayee(string userName, string password, string requestKey)
        {
            try
            {
                RequestHeader.MLUserName = userName;
                RequestHeader.MLPassword = password;
                UriParameter = new VoucherParameter { VoucherNo = requestKey };

                Client = new GetVoucherPayee()
                    .CreateRequestHeader(RequestHeader).CreateUriParameters(UriParameter);

                var response = await Client.RequestApi();
                var jsonContent = response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                    return new List<VoucherPayee>();

                var result = JsonConvert.DeserializeObject<List<VoucherPayee>>(jsonContent.Result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex);
                throw ex;
            }
        }//END

        /// <summary>
        /// Looks up a member PIN from last, first and middle name, suffix and birth date.
        /// Credentials are taken from the same model, and a non-success status gives String.Empty.
        /// </summary>
        public async Task<string> GetMembersPIN(Models.eClaims.Request.Uri.MembersPINParameter membersPIN)
        {
            try
            {
                RequestHeader.MLUserName = membersPIN.MLUserName;
                RequestHeader.MLPassword = membersPIN.MLPassword;
                UriParameter = new MedSys.API.Medilink.Models.UriParameters.MembersPINParameter
                {
                    MemLastName = membersPIN.MemLastName,
                    MemFirstName = membersPIN.MemFirstName,
                    MemMiddleName = membersPIN.MemMiddleName,
                    MemSuffix = membersPIN.MemSuffix,
                    MemBirthDate = membersPIN.MemBirthDate
                };

                Client = new MembersPIN()
                    .CreateRequestHeader(RequestHeader).CreateUriParameters(UriParameter);

                var response = await Client.RequestApi();
                var jsonContent = response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                    return string.Empty;

                var result = JsonConvert.DeserializeObject<string>(jsonContent.Result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex);
                throw ex;
            }
        }//END

        /// <summary>
        /// Despite the Save name, this sends its key as a URI parameter,
        /// IsClaimReadyParameter.ClaimNo, rather than a body. It returns a list of strings that is
        /// empty on a non-success status.
        /// </summary>
        public async Task<List<string>> SaveIsClaimReady(string userName, string password, string requestKey)
        {
            try
            {
                RequestHeader.MLUserName = userName;
                RequestHeader.MLPassword = password;
                UriParameter = new IsClaimReadyParameter { ClaimNo = requestKey };

                Client = new SaveIsClaimReady()
                    .CreateRequestHeader(RequestHeader).CreateUriParameters(UriParameter);

                var response = await Client.RequestApi();
                var jsonContent = response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                    return new List<string>();

                var result = JsonConvert.DeserializeObject<List<string>>(jsonContent.Result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex);
                throw ex;
            }
        }//END

        /// <summary>
        /// Posts a SaveEligibility body through the request class SaveMemberElibility and returns
        /// the Eligibility reply. A non-success status gives an empty Eligibility object.
        /// </summary>
        public async Task<Eligibility> SaveMemberEligibility(SaveEligibility param)
        {
            try
            {
                string request = JsonConvert.SerializeObject(param);
                Client = new SaveMemberElibility()
                .CreateRequestHeader(RequestHeader).CreateJsonBody(request);

                var response = await Client.RequestApi();
                var jsonContent = response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                    return new Eligibility();

                var result = JsonConvert.DeserializeObject<Eligibility>(jsonContent.Result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex);
                throw ex;
            }
        }//END

        /// <summary>
        /// Searches case rates by ICD, RVS, name and description, copying those four fields and the
        /// credentials from the caller's model.
        /// </summary>
        public async Task<List<CaseRate>> SearchCaseRates(Models.eClaims.Request.Uri.CaseRateParameter param)
        {
            try
            {
                RequestHeader.MLUserName = param.MLUserName;
                RequestHeader.MLPassword = param.MLPassword;
                UriParameter = new MedSys.API.Medilink.Models.UriParameters.CaseRateParameter
                {
                    ICD = param.ICD,
                    RVS = param.RVS,
                    CaseRateName = param.CaseRateName,
                    CaseRateDescription = param.CaseRateDescription
                };

                Client = new SearchCaseRate()
                    .CreateRequestHeader(RequestHeader).CreateUriParameters(UriParameter);

                var response = await Client.RequestApi();
                var jsonContent = response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                    return new List<CaseRate>();

                var result = JsonConvert.DeserializeObject<List<CaseRate>>(jsonContent.Result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex);
                throw ex;
            }
        }//END

        public async Task<string> SearchEmployer(Models.eClaims.Request.Uri.EmployerParameter param)
        {
            try
            {
                // This method sets no credentials, so it runs under whatever user and password the
                // last credential-setting call stored on the header. PEN and EmployerName are the
                // only values copied.
                UriParameter = new MedSys.API.Medilink.Models.UriParameters.EmployerParameter
                {
                    PEN = param.PEN,
                    EmployerName = param.EmployerName
                };

                Client = new SearchEmployer()
                    .CreateRequestHeader(RequestHeader).CreateUriParameters(UriParameter);

                var response = await Client.RequestApi();
                var jsonContent = response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                    return string.Empty;

                var result = JsonConvert.DeserializeObject<string>(jsonContent.Result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex);
                throw ex;
            }
        }//END

        /// <summary>
        /// Searches hospitals by name. The requestKey is sent as HospitalParameter.HospitalName
        /// through the SearchHospital request class.
        /// </summary>
        public async Task<List<Hospital>> SearchHospitals(string userName, string password, string requestKey)
        {
            try
            {
                RequestHeader.MLUserName = userName;
                RequestHeader.MLPassword = password;
                UriParameter = new HospitalParameter { HospitalName = requestKey };

                Client = new SearchHospital()
                    .CreateRequestHeader(RequestHeader).CreateUriParameters(UriParameter);

                var response = await Client.RequestApi();
                var jsonContent = response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                    return new List<Hospital>();

                var result = JsonConvert.DeserializeObject<List<Hospital>>(jsonContent.Result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex);
                throw ex;
            }
        }//END

        /// <summary>
        /// Reads the time from the MedilinkDateTime request and applies the same format list and
        /// sentinel handling as GetPHICDateTime. This request is also the one ValidateToken sends.
        /// </summary>
        public async Task<DateTime> GetMedilinkDateTime()
        {
            try
            {
                Client = new MedilinkDateTime()
                  .CreateRequestHeader(RequestHeader);

                var response = await Client.RequestApi();
                var jsonContent = response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                    return new DateTime(1900, 1, 1);

                var responseContent = JsonConvert.DeserializeObject<string>(jsonContent.Result);
                // In exact parsing, a single-letter specifier such as M, d, h or H accepts one or
                // two digits, while MM, dd, hh and HH need exactly two. The 24-hour H patterns
                // accept only values with no AM or PM marker.
                var dateFormats = new string[] { "M/d/yyyy h:mm:ss tt", "M/d/yyyy h:mm tt", "MM/dd/yyyy HH:mm:ss", "M/d/yyyy H:mm:ss", "M/d/yyyy hh:mm tt", "M/d/yyyy hh tt", "M/d/yyyy H:mm", "M/d/yyyy H:mm", "MM/dd/yyyy HH:mm", "M/dd/yyyy HH:mm" };
                DateTime result;
                // The first format in the list that fits the whole string decides the result. If
                // none fit, result holds DateTime.MinValue, which is replaced by the sentinel
                // below.
                bool validateDateTime = DateTime.TryParseExact(responseContent, dateFormats, new CultureInfo("en-US"), DateTimeStyles.None, out result);

                return validateDateTime ? result : new DateTime(1900, 1, 1);
            }
            catch (HttpRequestException httpEx)
            {
                // A connection failure is logged under this method's name with the REQUEST action
                // and becomes 1900-01-01 instead of an exception.
                Logger.Instance.Information("GetMedilinkDateTime", LoggerAction.REQUEST.ToString(), httpEx.InnerException.Message);
                return new DateTime(1900, 1, 1);
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex);
                throw ex;
            }
        }//END

        /// <summary>
        /// Posts the same SubmitClaimsV2 model as SubmitClaimV1 but through the SubmitClaimV2
        /// request class. It returns the reason phrase on a non-success status and the server's
        /// string reply otherwise.
        /// </summary>
        public async Task<string> SubmitClaimV2(SubmitClaimsV2 param)
        {
            try
            {
                string request = JsonConvert.SerializeObject(param);
                Client = new SubmitClaimV2()
                .CreateRequestHeader(RequestHeader).CreateJsonBody(request);

                var response = await Client.RequestApi();
                var jsonContent = response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                {
                    return response.ReasonPhrase;
                }

                var result = JsonConvert.DeserializeObject<string>(jsonContent.Result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex);
                throw ex;
            }
        }//END

    }//CLASS
}
