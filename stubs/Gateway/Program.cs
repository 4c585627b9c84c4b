// Stand-in for the remote claims gateway, an outside server that can't be had here. It answers the
// requests that the service's client library sends (POST /token, /api/{request name}) from the
// reference data in gateway.json and from claims it keeps in memory, new at each start.
using System.Globalization;
using System.Security.Cryptography;
using System.Text.Json.Nodes;

var data = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "gateway.json")))!.AsObject();
var en = new CultureInfo("en-US");
var gate = new object();
var tokens = new HashSet<string>();
var claims = new Dictionary<string, JsonObject>();
var rows = new Dictionary<string, List<JsonObject>>();
var resubmitted = new Dictionary<string, JsonObject>();
var seq = 1000;
foreach (var claim in Objects("ReturnedClaims")) claims[S(claim, "ClaimNumber")!] = (JsonObject)claim.DeepClone();
rows["CourseWard"] = Objects("CourseWard").ToList();

// Eligibility and submission bodies name the member and patient fields otherwise than a claim does.
var toClaim = new Dictionary<string, string>
{
    ["PIN"] = "MemberPIN", ["MLastName"] = "MemberLastName", ["MFirstName"] = "MemberFirstName",
    ["MMiddleName"] = "MemberMiddleName", ["MSuffix"] = "MemberSuffix", ["MBirthDate"] = "MemberBirthDate",
    ["MGender"] = "MemberGender", ["PLastName"] = "PatientLastName", ["PFirstName"] = "PatientFirstName",
    ["PMiddleName"] = "PatientMiddleName", ["PSuffix"] = "PatientSuffix", ["PBirthDate"] = "PatientBirthDate",
    ["PGender"] = "PatientGender", ["MembershipType"] = "MemberShipType", ["TrackingNo"] = "TrackingNumber"
};
var notClaimFields = new HashSet<string> { "MLUsername", "MLUserName", "MLPassword", "PHUserName", "PHPassword", "ClaimNo", "ClaimNumber", "RequestType" };

var api = new Dictionary<string, Func<IQueryCollection, JsonObject, IResult>>();
foreach (var list in new[] { "GetCaseRate", "GetDiagnosticTypeList", "GetPatientDisposition", "GetBenefitCodeList", "GetMembershipType", "GetPHDocumentType", "GetRelationshipList", "GetHMOType" })
    api[list] = (q, b) => Json(data[list]);
api["PHICDateTime"] = api["MedilinkDateTime"] = (q, b) => Text(DateTime.Now.ToString("M/d/yyyy h:mm:ss tt", en));
api["GetICDbyICDCode"] = (q, b) => Found(Find("ICD", "ICDCode", Q(q, "RequestKey")));
api["GetRVSbyRVSCode"] = (q, b) => Found(Find("RVS", "RVSCode", Q(q, "RequestKey")));
api["SearchHospital"] = (q, b) => Json(Array(Objects("Hospitals").Where(h => Has(S(h, "HospitalName"), Q(q, "HospitalName")))));
api["SearchCaseRate"] = (q, b) => Json(Array(Objects("CaseRates").Where(c => Eq(S(c, "ItemCode"), Q(q, "ICD")) || Eq(S(c, "ItemCode"), Q(q, "RVS"))
    || Has(S(c, "CaseRateCode"), Q(q, "CaseRateName")) || Has(S(c, "CaseRateDescription"), Q(q, "CaseRateDescription")))));
api["MembersPIN"] = (q, b) => Member(null, Q(q, "MemLastName"), Q(q, "MemFirstName"), Q(q, "MemBirthDate")) is JsonObject m ? Text(S(m, "PIN")) : Results.NotFound();
api["SearchEmployer"] = (q, b) => Objects("Employers").FirstOrDefault(e => Eq(S(e, "PEN"), Q(q, "PEN")) || Has(S(e, "EmployerName"), Q(q, "EmployerName"))) is JsonObject e
    ? Text(S(e, "EmployerName")) : Results.NotFound();
api["CheckDoctorsAccreditation"] = (q, b) =>
{
    if (Find("Doctors", "DoctorAccreCode", Q(q, "DoctorAccreCode")) is not JsonObject doctor) return Results.NotFound();
    var accredited = D(Q(q, "AdmissionDate")) >= D(S(doctor, "AccreditationStart")) && D(Q(q, "DischargeDate")) <= D(S(doctor, "AccreditationEnd"));
    return Json(new JsonObject
    {
        ["Accredited"] = accredited ? "YES" : "NO", ["DoctorAccreditationCode"] = S(doctor, "DoctorAccreCode"),
        ["AdmissionDate"] = Q(q, "AdmissionDate"), ["DischargeDate"] = Q(q, "DischargeDate"),
        ["AccreditationStart"] = S(doctor, "AccreditationStart"), ["AccreditationEnd"] = S(doctor, "AccreditationEnd"),
        ["Remarks"] = accredited ? "Accredited for the whole confinement" : "Confinement outside the accreditation period"
    });
};

api["CheckMemberElibility"] = (q, b) =>
{
    var (claim, reason) = Eligible(b);
    var eligibility = Eligibility(claim);
    eligibility["Remarks"] = reason;
    return Json(eligibility);
};
api["SubmitToEclaims"] = (q, b) =>
{
    var (claim, reason) = Eligible(b);
    return Json(new JsonObject
    {
        ["isOK"] = S(claim, "IsOK"), ["RejectCode"] = reason == null ? "" : "M001", ["RejectDescription"] = reason ?? "",
        ["TrackingNumber"] = S(claim, "TrackingNumber"), ["PatientName"] = $"{S(b, "PLastName")}, {S(b, "PFirstName")}",
        ["AvailmentDate"] = (D(S(b, "AdmissionDate")) ?? DateTime.MinValue).ToString("s")
    });
};
api["SaveMemberElibility"] = (q, b) =>
{
    var claim = string.IsNullOrEmpty(S(b, "ClaimNo")) ? NewClaim() : claims.GetValueOrDefault(S(b, "ClaimNo")!);
    if (claim == null) return Results.NotFound();
    Merge(b, claim);
    return Json(Eligibility(claim));
};
api["CheckSinglePeriod"] = (q, b) =>
{
    var admission = D(Q(q, "AdmissionDate"));
    return Text(claims.Values.Any(c => Eq(S(c, "MemberPIN"), Q(q, "PIN")) && D(S(c, "AdmissionDate")) < admission
        && D(S(c, "AdmissionDate")) >= admission?.AddDays(-90)) ? "YES" : "NO");
};

foreach (var save in new[] { "SavePHClaim", "SaveCF2Doctors", "SaveCF2FinalDiagnosis", "SaveCF2FinalICD", "SaveCF2Procedures", "SaveCF2FinalRVS",
    "SaveCF3Criteria", "SaveCF3ParticularsDRGMED", "SaveCF3ParticularsXLSO", "SavePHClaimReceiptHeader", "SaveReceiptItems",
    "SaveClaimSupportDocs", "UploadClaimSupportDocs", "UploadResubmitSupportDocs", "SaveResubmitDocument" })
    api[save] = (q, b) => Save(save, b);
api["SaveAdmissionDischargeDate"] = (q, b) =>
{
    if (claims.GetValueOrDefault(S(b, "ClaimNo") ?? "") is not JsonObject claim) return Results.NotFound();
    claim["AdmissionDate"] = S(b, "AdmissionDate");
    claim["DischargeDate"] = S(b, "DischargeDate");
    return Json(new JsonObject { ["isSuccess"] = "true", ["Remarks"] = "Admission and discharge dates saved", ["DocumentRequired"] = "" });
};
api["DeleteResubmitDocument"] = (q, b) =>
{
    if (!claims.ContainsKey(S(b, "ClaimNumber") ?? "")) return Results.NotFound();
    var deleted = new[] { "UploadResubmitSupportDocs", "SaveResubmitDocument" }.Sum(name => Rows(name)
        .RemoveAll(r => S(r, "ClaimNumber") == S(b, "ClaimNumber") && Eq(S(r, "DocumentType"), S(b, "DocumentType"))));
    return Text(deleted.ToString());
};

Read("GetCF2Doctors", "SaveCF2Doctors");
Read("GetClaimDoctors", "SaveCF2Doctors");
Read("GetCF2FinalDiagnosis", "SaveCF2FinalDiagnosis");
Read("GetCF2FinalICD", "SaveCF2FinalICD");
Read("GetCF2Procedures", "SaveCF2Procedures");
Read("GetCF2FinalRVS", "SaveCF2FinalRVS");
Read("GetCF3Criteria", "SaveCF3Criteria");
Read("GetCF3ParticularsDRGMED", "SaveCF3ParticularsDRGMED");
Read("GetCF3ParticularsXLSO", "SaveCF3ParticularsXLSO");
Read("GetCF3CourseWard", "CourseWard");
Read("GetPHClaimReceiptHeader", "SavePHClaimReceiptHeader");
Read("GetPHClaimReceiptItems", "SaveReceiptItems");
Read("GetClaimSupportDocs", "SaveClaimSupportDocs", "UploadClaimSupportDocs");
Read("GetMemberEligNoResponseDoc", "MemberEligNoResponseDoc");
Read("GetResubmitClaimSupportDocs", "UploadResubmitSupportDocs", "SaveResubmitDocument");
api["GetClaimDetails"] = (q, b) => Found(claims.GetValueOrDefault(Q(q, "ClaimNumber") ?? ""));
api["SearchPHClaim"] = api["SearchClaimsInquiry"] = (q, b) =>
{
    DateTime? from = D(Q(q, "DateFrom")), to = D(Q(q, "DateTo"));
    var fields = q.Where(p => p.Key is not ("RequestType" or "DateFrom" or "DateTo") && !string.IsNullOrEmpty(p.Value)).ToList();
    return Json(Array(claims.Values.Where(c => fields.All(p => Eq(S(c, p.Key == "ReceiptTicketNo" ? "ReceiptTicketNumber" : p.Key), p.Value))
        && (from == null || D(S(c, "AdmissionDate")) >= from) && (to == null || D(S(c, "AdmissionDate")) <= to))));
};

api["GetTransmittalNo"] = (q, b) => Text(NewNumber("TX"));
api["SaveIsClaimReady"] = (q, b) => claims.ContainsKey(Q(q, "ClaimNo") ?? "") ? Json(new JsonArray(Lacks(Q(q, "ClaimNo")!).Select(l => (JsonNode)l).ToArray())) : Results.NotFound();
api["SubmitClaimV1"] = api["SubmitClaimV2"] = (q, b) =>
{
    if (S(b, "Username") != Login("PHUserName") || S(b, "Password") != Login("PHPassword")) return Results.StatusCode(401);
    var numbers = b["ClaimNumber"]?.AsArray().Select(n => n!.ToString()).ToList() ?? new List<string>();
    if (numbers.Count == 0 || numbers.Any(n => !claims.ContainsKey(n) || Lacks(n).Count > 0)) return Results.StatusCode(400);
    var ticket = NewNumber("RT");
    foreach (var claim in numbers.Select(n => claims[n]))
    {
        claim["ReceiptTicketNumber"] = ticket;
        claim["ReceiptTicketNo"] = ticket;
        claim["ClaimSeriesLhio"] = NewNumber("S");
        claim["HospitalTransmittalNo"] = S(b, "TransmittalNo");
        claim["ClaimStatus"] = "IN PROCESS";
        claim["DateSubmitted"] = Now();
    }
    return Text(ticket);
};
api["GetPHClaimSeriesNo"] = (q, b) =>
{
    var submitted = claims.Values.Where(c => S(c, "ReceiptTicketNumber") == Q(q, "ReceiptTicketNumber")).ToList();
    if (submitted.Count == 0) return Results.NotFound();
    return Json(new JsonObject
    {
        ["ReceiptTicketNumber"] = Q(q, "ReceiptTicketNumber"), ["HospitalCode"] = S(submitted[0], "HospitalCode"),
        ["HospitalTransmittalNo"] = S(submitted[0], "HospitalTransmittalNo"), ["TotalClaims"] = submitted.Count.ToString(),
        ["ReceivedDate"] = S(submitted[0], "DateSubmitted"), ["PHClaimDetails"] = Array(submitted)
    });
};
api["ClaimStatus"] = (q, b) =>
{
    var claim = claims.Values.FirstOrDefault(c => Eq(S(c, "ClaimSeriesLhio"), Q(q, "ClaimSeriesLhio")));
    if (claim == null)
        return Json(new JsonObject { ["ClaimSeriesNotFound"] = new JsonArray(new JsonObject { ["Status"] = "NOT FOUND", ["Reason"] = "No claim has that series number" }) });
    if (S(claim, "ClaimStatus") == "RETURN")
        return Json(new JsonObject { ["ClaimReturn"] = new JsonArray(claim["Deficiencies"]!.AsArray().Select(d => (JsonNode)new JsonObject
            { ["Status"] = "RETURN", ["Deficiency"] = S(d!.AsObject(), "Deficiency"), ["Requirement"] = S(d.AsObject(), "Requirement") }).ToArray()) });
    return Json(new JsonObject { ["ClaimInProcess"] = new JsonArray(new JsonObject { ["Status"] = S(claim, "ClaimStatus"), ["Stage"] = "RECEIVED", ["Date"] = S(claim, "DateSubmitted") }) });
};

foreach (var (name, part) in new[] { ("GetVoucherHeader", "Header"), ("GetVoucherClaim", "Claims"), ("GetVoucherPayee", "Payees") })
    api[name] = (q, b) => Find("Vouchers", "VoucherNo", Q(q, "VoucherNo")) is JsonObject voucher ? Json(voucher[part]) : Results.NotFound();

api["ReturnedClaimDetail"] = (q, b) => Returned(Q(q, "RequestKey")) is JsonObject claim ? Json(claim["Deficiencies"]) : Results.NotFound();
api["ReSubmitClaim"] = (q, b) =>
{
    if (Returned(Q(q, "RequestKey")) is not JsonObject claim) return Results.StatusCode(400);
    var claimNo = S(claim, "ClaimNumber")!;
    resubmitted[claimNo] = new JsonObject
    {
        ["ClaimNo"] = claimNo, ["NoOfDocumentSubmitted"] = RowsOf(claimNo, "UploadResubmitSupportDocs", "SaveResubmitDocument").Count().ToString(),
        ["ReSubmitBy"] = Login("MLUserName"), ["DateResubmit"] = Now(), ["Remarks"] = "Claim resubmitted"
    };
    claim["ClaimStatus"] = "IN PROCESS";
    return Text(claimNo);
};
api["IsAlreadyResubmitted"] = (q, b) => Found(resubmitted.GetValueOrDefault(Q(q, "RequestKey") ?? ""));

var app = WebApplication.CreateBuilder(args).Build();
app.MapPost("/token", async (HttpContext context) =>
{
    var form = await context.Request.ReadFormAsync();
    if (form["grant_type"] != "password" || form["username"] != Login("TokenUserName") || form["password"] != Login("TokenPassword"))
        return Results.BadRequest(new { error = "invalid_grant" });
    var token = Convert.ToHexString(RandomNumberGenerator.GetBytes(32));
    lock (gate) tokens.Add(token);
    var issued = DateTime.UtcNow;
    return Json(new JsonObject
    {
        ["access_token"] = token, ["token_type"] = "bearer", ["expires_in"] = "86399", ["userName"] = Login("TokenUserName"),
        [".issued"] = issued.ToString("R"), [".expires"] = issued.AddDays(1).ToString("R")
    });
});
app.Map("/api/{name}", async (string name, HttpContext context) =>
{
    var headers = context.Request.Headers;
    var authorization = headers.Authorization.ToString().Split(' ', 2);
    lock (gate)
        if (authorization.Length != 2 || !authorization[0].Equals("bearer", StringComparison.OrdinalIgnoreCase) || !tokens.Contains(authorization[1])
            || headers["MLUserName"] != Login("MLUserName") || headers["MLPassword"] != Login("MLPassword"))
            return Results.Unauthorized();
    if (!api.TryGetValue(name, out var handler)) return Results.NotFound();
    var body = HttpMethods.IsPost(context.Request.Method) ? (await JsonNode.ParseAsync(context.Request.Body))?.AsObject() : null;
    lock (gate) return handler(context.Request.Query, body ?? new JsonObject());
});
app.Run();

string? Login(string field) => S(data["Logins"]!.AsObject(), field);
string? S(JsonObject o, string field) => o[field]?.ToString();
string? Q(IQueryCollection q, string name) => string.IsNullOrEmpty(q[name]) ? null : q[name].ToString();
DateTime? D(string? text) => DateTime.TryParse(text, en, DateTimeStyles.None, out var date) ? date : null;
bool Eq(string? value, string? wanted) => wanted != null && string.Equals(value, wanted, StringComparison.OrdinalIgnoreCase);
bool Has(string? value, string? part) => part != null && value != null && value.Contains(part, StringComparison.OrdinalIgnoreCase);
string Now() => DateTime.Now.ToString("M/d/yyyy h:mm:ss tt", en);
string NewNumber(string prefix) => prefix + DateTime.Now.ToString("yyyyMMdd") + ++seq;
IResult Json(JsonNode? node) => Results.Content(node?.ToJsonString() ?? "null", "application/json");
IResult Text(string? text) => Json(JsonValue.Create(text));
IResult Found(JsonObject? o) => o == null ? Results.NotFound() : Json(o);
IEnumerable<JsonObject> Objects(string list) => data[list]!.AsArray().Select(n => n!.AsObject());
JsonArray Array(IEnumerable<JsonObject> objects) => new(objects.Select(o => o.DeepClone()).ToArray());
JsonObject? Find(string list, string field, string? value) => Objects(list).FirstOrDefault(o => Eq(S(o, field), value));
List<JsonObject> Rows(string name) => rows.TryGetValue(name, out var list) ? list : rows[name] = new List<JsonObject>();
IEnumerable<JsonObject> RowsOf(string claimNo, params string[] names) => names.SelectMany(Rows).Where(r => S(r, "ClaimNumber") == claimNo);
JsonObject? Returned(string? claimNo) => claims.GetValueOrDefault(claimNo ?? "") is JsonObject c && S(c, "ClaimStatus") == "RETURN" ? c : null;

JsonObject? Member(string? pin, string? lastName, string? firstName, string? birthDate) => Objects("Members").FirstOrDefault(m =>
    (pin == null || S(m, "PIN") == pin) && Eq(S(m, "LastName"), lastName) && Eq(S(m, "FirstName"), firstName) && D(birthDate) != null && D(S(m, "BirthDate")) == D(birthDate));

JsonObject NewClaim()
{
    var claim = new JsonObject { ["ClaimNumber"] = NewNumber("CN"), ["TrackingNumber"] = NewNumber("TN"), ["HospitalCode"] = data["HospitalCode"]!.ToString(), ["ClaimStatus"] = "NEW", ["DateCreated"] = Now() };
    claims[S(claim, "ClaimNumber")!] = claim;
    return claim;
}

void Merge(JsonObject body, JsonObject claim)
{
    foreach (var (field, value) in body)
        if (value != null && !notClaimFields.Contains(field)) claim[toClaim.GetValueOrDefault(field, field)] = value.DeepClone();
}

JsonObject Eligibility(JsonObject claim)
{
    var eligibility = (JsonObject)claim.DeepClone();
    foreach (var (field, claimField) in toClaim)
        eligibility[field] = claim[claimField]?.DeepClone();
    return eligibility;
}

// Makes a claim from an eligibility or submission body; the member must be in gateway.json.
(JsonObject, string?) Eligible(JsonObject body)
{
    var claim = NewClaim();
    Merge(body, claim);
    var reason = Member(S(body, "PIN") ?? "", S(body, "MLastName"), S(body, "MFirstName"), S(body, "MBirthDate")) == null
        ? "No member matches the PIN, name and birth date" : null;
    claim["IsOK"] = reason == null ? "YES" : "NO";
    if (reason != null)
        Rows("MemberEligNoResponseDoc").Add(new JsonObject
        {
            ["RecID"] = (++seq).ToString(), ["ClaimNumber"] = S(claim, "ClaimNumber"), ["Code"] = "M001",
            ["CodeDesc"] = "Member not found", ["ErrorReason"] = reason, ["DateCreated"] = Now()
        });
    return (claim, reason);
}

IResult Save(string name, JsonObject body)
{
    var claimNo = S(body, "ClaimNumber");
    if (claimNo == null || !claims.TryGetValue(claimNo, out var claim)) return Results.NotFound();
    var row = (JsonObject)body.DeepClone();
    row["RecID"] = (++seq).ToString();
    row["DateCreated"] = Now();
    if (row["Procedure"] != null) row["SProcedure"] = S(row, "Procedure");
    if (row["FileName"] != null) row["DocumentFileName"] = S(row, "FileName");
    if (row["DoctorLastName"] != null) row["DoctorName"] = $"{S(row, "DoctorLastName")}, {S(row, "DoctorFirstName")} {S(row, "DoctorMiddleName")}".Trim();
    Rows(name).Add(row);
    if (name == "SavePHClaim") Merge(body, claim);
    return Text(S(row, "RecID"));
}

void Read(string name, params string[] saves) => api[name] = (q, b) =>
{
    var claimNo = Q(q, "ClaimNumber") ?? Q(q, "RequestKey") ?? "";
    return claims.ContainsKey(claimNo) ? Json(Array(RowsOf(claimNo, saves))) : Results.NotFound();
};

List<string> Lacks(string claimNo)
{
    var lacks = new List<string>();
    if (!RowsOf(claimNo, "SavePHClaim").Any()) lacks.Add("PHClaim");
    if (!RowsOf(claimNo, "SaveCF2Doctors").Any()) lacks.Add("CF2 doctor");
    if (!RowsOf(claimNo, "SaveCF2FinalDiagnosis").Any()) lacks.Add("CF2 final diagnosis");
    return lacks;
}
