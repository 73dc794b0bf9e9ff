/*
 * Plain property-only classes for messaging data: wrappers that each hold one list, simple
 * id/caption records, period-group details and a school entry. They hold no logic and share no
 * state. Each list property starts as an empty list, so a new instance can be iterated without a
 * null check.
 */
using System.Collections.Generic;

namespace Wilma.Lib.V2.DataSources.Json.Messaging
{
    // Classes for receiving lists
    public class RecipientStudentRecords
    {
        /// <summary>
        /// Uses RecordView elements, like the coordinator list, while the instructor list uses its
        /// own record type.
        /// </summary>
        public List<RecordView> StudentRecords { get; set; } = new List<RecordView>();
    }
    public class RecipientWorkplaceInstructorRecords
    {
        public List<WorkplaceInstructorRecord> WorkplaceInstructorRecords { get; set; } = new List<WorkplaceInstructorRecord>();
    }
    public class RecipientTrainingCoordinatorRecords
    {
        public List<RecordView> TrainingCoordinatorRecords { get; set; } = new List<RecordView>();
    }

    // Generic Record class with just Id and Caption fields.
    public class Record
    {
        public int Id { get; set; }
        public string Caption { get; set; }
    }

    // Special searchlist record for search list, Id is string 
    public class PrimusSearchRecord
    {
        /// <summary>
        /// Unlike Record, Id here is a string.
        /// </summary>
        public string Id { get; set; }
        public string Caption { get; set; }
    }

    // Group record classes
    public class Periodgroup
    {
        /// <summary>
        /// Every field here is kept as a string, including the count, the dates and the send flags,
        /// so callers must parse them themselves.
        /// </summary>
        public string Tooltip { get; set; }
        public string GradebookName { get; set; }
        public string StudentCount { get; set; }
        public string Begins { get; set; }
        public string Ends { get; set; }
        public string AllowSendMessage { get; set; }
        public string AllowSendMessageGuardian { get; set; }
        public string FullCaption { get; set; }
        public string NotCommitted { get; set; }
        public string Id { get; set; }
    }
    public class GroupRecord
    {
        public List<Periodgroup> PeriodGroups { get; set; } = new List<Periodgroup>();
    }

    public class SchoolRecord
    {
        public int SchoolId { get; set; }
        public string SchoolName { get; set; }
    }

}
