/*
 * ICD lookup row: code, diagnosis, group code and group description, plus CaseRate and Congenital
 * values, all as strings.
 */
namespace MinoFen.Models.Medilink.Response
{
    public class ICD
    {
        public string CaseRate { get; set; }
        public string ICDCode { get; set; }
        public string Diagnosis { get; set; }
        public string ICDGroupCode { get; set; }
        public string ICDGroupDesc { get; set; }
        public string Congenital { get; set; }
    }
}
