/*
 * Builds the form for a new message after the base pairs: body, subject and format come first,
 * then the option flags, then recipient fields. Each contact's ContactType picks its branch, and
 * the branch casts the contact to the matching interface or class to read which of its people are
 * selected. Recipient keys may repeat, and each occurrence is sent as a separate field.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using static Wilma.Lib.V2.Constants.Enumerators;
using Wilma.Lib.V2.Models.Contact;
using Wilma.Lib.V2.Models.Contracts;

namespace Wilma.Lib.V2.DataSources.Requests
{
    public class SendMessagePostRequest : BasePostRequest
    {
        public string Message { get; set; }

        public string Subject { get; set; }

        public bool SeeOtherNames { get; set; }

        public bool AllowReplies { get; set; }

        /// <summary>
        /// Defaults to an empty sequence, so a request whose recipients are never set sends no
        /// recipient fields instead of failing in the loop.
        /// </summary>
        public IEnumerable<IContact> Recipients { get; set; } = Enumerable.Empty<IContact>();

        public SendMessagePostRequest(string path) : base(path)
        {
        }

        public override HttpContent ToHttpContent()
        {
            List<KeyValuePair<string, string>> postRequestPairs = GetKeyValuePairList();

            postRequestPairs.Add(new KeyValuePair<string, string>("bodytext", Message));
            postRequestPairs.Add(new KeyValuePair<string, string>("Subject", Subject));
            postRequestPairs.Add(new KeyValuePair<string, string>("format", "json"));

            if (SeeOtherNames)
            {
                postRequestPairs.Add(new KeyValuePair<string, string>("ShowRecipients", "true"));
            }

            // CollatedReplies needs both flags. For example, AllowReplies true with SeeOtherNames
            // false sends neither field.
            if (SeeOtherNames && AllowReplies)
            {
                postRequestPairs.Add(new KeyValuePair<string, string>("CollatedReplies", "true"));
            }

            foreach (var recipient in Recipients)
            {
                // Contact types without a case here add no field and are skipped without error.
                switch (recipient.ContactType)
                {
                    case global::Wilma.Lib.V2.Constants.Enumerators.UserLevel.Teacher:
                        postRequestPairs.Add(new KeyValuePair<string, string>("r_teacher", $"{recipient.Id}"));
                        break;

                    case global::Wilma.Lib.V2.Constants.Enumerators.UserLevel.Class:
                        // A class contact must implement IContactWithStudents, or the cast throws
                        // InvalidCastException. Students and guardians are added independently,
                        // both under the class id.
                        if (((IContactWithStudents)recipient).StudentsSelected)
                        {
                            postRequestPairs.Add(new KeyValuePair<string, string>("r_class", $"{recipient.Id}"));
                        }

                        if (((IContactWithStudents)recipient).GuardiansSelected)
                        {
                            postRequestPairs.Add(new KeyValuePair<string, string>("r_classguardian", $"{recipient.Id}"));
                        }

                        if (((IContactWithStudents)recipient).TeacherSelected)
                        {
                            // The teacher option sends the class's SupervisorID as r_teacher, and
                            // nothing is added when that id is zero or less.
                            var contactClass = recipient as ContactClass;

                            if (contactClass.SupervisorID > 0)
                            {
                                postRequestPairs.Add(new KeyValuePair<string, string>("r_teacher", $"{contactClass.SupervisorID}"));
                            }
                        }

                        break;

                    case global::Wilma.Lib.V2.Constants.Enumerators.UserLevel.Personnel:
                        postRequestPairs.Add(new KeyValuePair<string, string>("r_personnel", $"{recipient.Id}"));
                        break;

                    case global::Wilma.Lib.V2.Constants.Enumerators.UserLevel.Student:
                        // This is a direct cast, so a Student contact that is not a ContactStudent
                        // throws InvalidCastException here.
                        var studentContact = (ContactStudent)recipient;

                        if (studentContact.StudentSelected)
                        {
                            postRequestPairs.Add(new KeyValuePair<string, string>("r_student", $"{recipient.Id}"));
                        }

                        if (studentContact.GuardiansSelected)
                        {
                            postRequestPairs.Add(new KeyValuePair<string, string>("r_guardian", $"{recipient.Id}"));
                        }

                        // Besides the whole-guardian flag, each individually selected guardian
                        // record is sent as "Id_PasswdID". For example, Id 15 with PasswdID 2
                        // gives "15_2". A null or empty record list skips this step.
                        if (studentContact?.GuardianRecords?.Any() == true)
                        {
                            foreach (var guardian in studentContact.GuardianRecords)
                            {
                                if (guardian.IsSelected == true)
                                {
                                    postRequestPairs.Add(new KeyValuePair<string, string>("r_guardian", $"{guardian.Id}_{guardian.PasswdID}"));
                                }
                            }
                        }

                        break;

                    case global::Wilma.Lib.V2.Constants.Enumerators.UserLevel.Guardian:
                        // Guardian contacts use the same "Id_PasswdID" form as the guardian
                        // records above.
                        var recipientGuardian = recipient as ContactGuardian;
                        postRequestPairs.Add(new KeyValuePair<string, string>("r_guardian", $"{recipientGuardian.Id}_{recipientGuardian.PasswdID}"));
                        break;

                    // Courses mirror the class case with group keys, but they have no teacher
                    // option.
                    case global::Wilma.Lib.V2.Constants.Enumerators.UserLevel.Course:
                        if (((IContactWithStudents)recipient).StudentsSelected)
                        {
                            postRequestPairs.Add(new KeyValuePair<string, string>("r_group", $"{recipient.Id}"));
                        }

                        if (((IContactWithStudents)recipient).GuardiansSelected)
                        {
                            postRequestPairs.Add(new KeyValuePair<string, string>("r_groupguardian", $"{recipient.Id}"));
                        }

                        break;
                }
            }

            return base.ToHttpContent(postRequestPairs);
        }
    }
}
