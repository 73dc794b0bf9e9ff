/*
 * Exam result for display: course and exam names, info, verbal and plain grades as text, and
 * per-category grades. It also holds timestamps for the exam, for when it was seen, and for its
 * start and end.
 */
using System;
using System.Collections.Generic;

namespace Wilma.Lib.V2.Models.Exams
{
    public class ExamModel
    {
        public int Id { get; set; }
        public DateTime Timestamp { get; set; }
        public string CourseName { get; set; }
        public string Name { get; set; }
        public string Info { get; set; }
        public string VerbalGrade { get; set; }
        public string Grade { get; set; }
        public DateTime ExamSeen { get; set; }
        public int ExamID { get; set; }
        /// <summary>
        /// Unseen is stored on its own and is not derived from ExamSeen.
        /// </summary>
        public bool Unseen { get; set; }
        public IEnumerable<CategoryGradeModel> CategoryGrades { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
    }
}
