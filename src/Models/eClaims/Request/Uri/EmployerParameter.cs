/*
 * Names an employer by PEN and by name, plus the inherited login pair.
 */
using System;

namespace MinoFen.Models.eClaims.Request.Uri
{
    public class EmployerParameter: RequestModelBase
    {
        public string PEN { get; set; }
        public string EmployerName { get; set; }
    }
}
