/*
 * Each class here is a set of optional string fields that becomes the query of a GET through
 * UriParameterBase.ToQueryString. Each property name is sent as the key exactly as spelled, and
 * only properties that are not null are sent, so a caller fills in just the fields one request
 * needs. Renaming or re-casing a property changes the key on the wire. An empty string is not
 * null, so it still goes out as "Name=" with no value.
 */
using CalraVo.API.Medilink.Models;

namespace MedSys.API.Medilink.Models.UriParameters
{
    // Query parameters of the gateway requests, each with the properties the facade sets.
    public class MedilinkPHParameter : UriParameterBase
    {
        public string ClaimNumber { get; set; }
    }

    /// <summary>
    /// RequestKey is the only key this class can send, so any request given it carries nothing but
    /// that one identifier.
    /// </summary>
    public class DefaultParameter : UriParameterBase
    {
        public string RequestKey { get; set; }
    }

    /// <summary>
    /// All eleven fields are optional; every one left non-null becomes a criterion in the query, so
    /// set only the ones a given inquiry should filter on.
    /// </summary>
    public class ClaimsInquiryParameter : UriParameterBase
    {
        public string RequestType { get; set; }
        public string PatientFirstName { get; set; }
        public string PatientLastName { get; set; }
        public string TrackingNumber { get; set; }
        public string MemberPIN { get; set; }
        public string ClaimSeriesLhio { get; set; }
        public string VoucherNo { get; set; }
        public string ReceiptTicketNo { get; set; }
        /// <summary>
        /// Dates are plain strings sent as the caller wrote them; nothing here parses, formats or
        /// checks them.
        /// </summary>
        public string DateFrom { get; set; }
        public string DateTo { get; set; }
        public string ClaimStatus { get; set; }
    }

    public class PHClaimParameter : UriParameterBase
    {
        public string TrackingNumber { get; set; }
        public string MemberPIN { get; set; }
        public string PatientFirstName { get; set; }
        public string PatientLastName { get; set; }
    }

    public class DoctorsAccreditationParameter : UriParameterBase
    {
        public string DoctorAccreCode { get; set; }
        public string AdmissionDate { get; set; }
        public string DischargeDate { get; set; }
    }

    /// <summary>
    /// Ten fields, all sent as given. ICDCodes and HighRVSs are single strings, so any list of
    /// several codes must already be joined by the caller.
    /// </summary>
    public class SinglePeriodParameter : UriParameterBase
    {
        public string HospitalCode { get; set; }
        public string PIN { get; set; }
        public string PatientIs { get; set; }
        public string PatientLastName { get; set; }
        public string PatientFirstName { get; set; }
        public string AdmissionDate { get; set; }
        public string PhilhealthClaimType { get; set; }
        public string ICDCodes { get; set; }
        public string HighRVSs { get; set; }
        public string CaseRateCode { get; set; }
    }

    public class ClaimStatusParameter : UriParameterBase
    {
        public string ClaimSeriesLhio { get; set; }
    }

    public class PHClaimSeriesNoParameter : UriParameterBase
    {
        public string ReceiptTicketNumber { get; set; }
    }

    public class TransmittalNoParameter : UriParameterBase
    {
        public string RequestType { get; set; }
    }

    public class VoucherParameter : UriParameterBase
    {
        public string VoucherNo { get; set; }
    }

    public class MembersPINParameter : UriParameterBase
    {
        public string MemLastName { get; set; }
        public string MemFirstName { get; set; }
        public string MemMiddleName { get; set; }
        public string MemSuffix { get; set; }
        /// <summary>
        /// The birth date is a string like the other dates, passed through unchanged and only
        /// URL-encoded.
        /// </summary>
        public string MemBirthDate { get; set; }
    }

    public class IsClaimReadyParameter : UriParameterBase
    {
        public string ClaimNo { get; set; }
    }

    public class CaseRateParameter : UriParameterBase
    {
        public string ICD { get; set; }
        public string RVS { get; set; }
        public string CaseRateName { get; set; }
        public string CaseRateDescription { get; set; }
    }

    public class EmployerParameter : UriParameterBase
    {
        public string PEN { get; set; }
        public string EmployerName { get; set; }
    }

    public class HospitalParameter : UriParameterBase
    {
        public string HospitalName { get; set; }
    }
}
