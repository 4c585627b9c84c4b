/*
 * One dated course entry for a claim, with findings and the action taken, plus RecID and
 * DateCreated, all as strings.
 */
using System;

namespace MinoFen.Models.Medilink.Response
{
    public class Cf3CourseWardResponse
    {
        public string RecID { get; set; }
        public string ClaimNumber { get; set; }
        public string CourseDate { get; set; }
        public string Findings { get; set; }
        public string Action { get; set; }
        public string DateCreated { get; set; }
    }
}
