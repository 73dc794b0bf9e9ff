/*
 * One past visit of a student: DateTime start and end, the visited group and the student's
 * original group, each as caption-only records, and an edit flag.
 */
using System;
using System.Text.Json.Serialization;
using Wilma.Lib.V2.Constants;
using Wilma.Lib.V2.Models;

namespace Wilma.Lib.V2.DataSources.Json.EarlyEdu
{
    public class VisitHistoryJson : BaseJsonItem
    {
        public PersonModel Student { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public VisitHistoryGroupJson CurrentGroup { get; set; }
        public VisitHistoryGroupJson OriginalGroup { get; set; }
        public bool Editable { get; set; }
    }
}
