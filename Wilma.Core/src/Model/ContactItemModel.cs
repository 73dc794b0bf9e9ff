/*
 * Wraps a messaging contact so recipient pickers can treat class, course, student, guardian,
 * personnel and teacher contacts alike. The constructor copies identity fields from the wrapped
 * contact and, depending on its concrete type, a card id or a supervisor id. The selection flags
 * read through to the wrapped contact by its type. Reading a flag that the type lacks gives false,
 * while setting it throws NotImplementedException. CaptionWithType and HasSelection are built from
 * those flags, so they also reflect changes made directly on the wrapped contact.
 */
using static Wilma.Lib.V2.Constants.Enumerators;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.Models.Contact;
using Wilma.Lib.V2.Models.Contracts;

namespace Wilma.Core.Model
{
    public class ContactItemModel : IContact, IContactWithStudents
    {
        public int Id { get; set; }
        public int CardId { get; set; }
        public string Caption { get; set; }
        public int ClassId { get; set; }
        public IContact Contact { get; set; }
        public bool CustomStudents { get; set; }
        public bool CustomGuardians { get; set; }
        public int SupervisorID { get; set; }

        public int RecipientCount { get; set; }

        /// <summary>
        /// Not a copy: get and set forward to the wrapped contact, so both throw while Contact is
        /// null.
        /// </summary>
        public UserLevel ContactType
        {
            get => Contact.ContactType;
            set => Contact.ContactType = value;
        }

        /// <summary>
        /// Leaves Contact null, so every member that reads through Contact fails until Contact is
        /// assigned.
        /// </summary>
        private ContactItemModel()
        {
        }

        public ContactItemModel(IContact contact)
        {
            Contact = contact;

            Id = contact.Id;
            Caption = contact.Caption;
            ClassId = contact.ClassId;
            // This assignment writes back into the contact itself through the forwarding setter,
            // which is why Contact is set first.
            ContactType = contact.ContactType;
            // Only guardians supply a card id; for every other type CardId stays 0.
            if (contact is ContactGuardian guardian)
            {
                CardId = guardian.PasswdID;
            }

            //Set supervisor id
            if (contact is ContactCourse course)
            {
                // Courses and classes supply a supervisor id; for other types SupervisorID stays
                // 0.
                SupervisorID = course.SupervisorID;
            }

            if (contact is ContactClass classContact)
            {
                SupervisorID = classContact.SupervisorID;
            }
        }
        public string CaptionWithType
        {
            get
            {
                // Uses the wrapped contact's current caption, not the Caption copied at
                // construction. A contact that does not derive from ContactBase makes this throw
                // NullReferenceException.
                var name = (Contact as ContactBase)!.Caption;

                var type = string.Empty;
                var selected = new List<string>();

                if (TeacherSelected)
                {
                    selected.Add(LocalizationHelper.GetLocalizedText("MessageRecipientTeacher"));
                }

                if (StudentSelected)
                {
                    selected.Add(LocalizationHelper.GetLocalizedText("MessageRecipientStudent"));
                }

                if (StudentsSelected)
                {
                    selected.Add(LocalizationHelper.GetLocalizedText("MessageRecipientStudents"));
                }

                if (GuardiansSelected)
                {
                    selected.Add(LocalizationHelper.GetLocalizedText("MessageRecipientGuardians"));
                }
                else if (Contact is ContactGuardian guardian && guardian.IsSelected)
                {
                    selected.Add(LocalizationHelper.GetLocalizedText("MessageRecipientGuardian"));
                }

                // Example: a class with teacher and students selected gives "Name (Teacher,
                // Students)" in localized text. With nothing selected, type stays empty and the
                // result ends in a trailing space.
                if (selected.Any())
                {
                    type = $"({string.Join(", ", selected.ToArray())})";
                }

                return $"{name} {type}";
            }
        }

        /// <summary>
        /// Joins Id, CardId zero-padded to at least 11 digits, and the numeric ContactType.
        /// Example: Id 12, CardId 345 and a type whose value is 2 give "12000000003452".
        /// </summary>
        public string CombinationId => $"{Id}{CardId:#00000000000}{(int)ContactType}";


        /// <summary>
        /// Every getter it uses returns false for unsupported types, so this never throws for a
        /// known Contact.
        /// </summary>
        public bool HasSelection => TeacherSelected || StudentSelected || StudentsSelected || GuardiansSelected || IsSelected;

        private bool HasSelectedSubGuardians()
        {
            // Any contact that is not a student yields null, which counts as false.
            var variable = (Contact as ContactStudent)?.HasSelectedSubGuardians;
            return variable != null && (bool)variable;
        }

        /// <summary>
        /// Only class and course contacts have a teacher flag.
        /// </summary>
        public bool TeacherSelected
        {
            get
            {
                return Contact switch
                {
                    ContactClass contactClass => contactClass.TeacherSelected,
                    ContactCourse contactCourse => contactCourse.TeacherSelected,
                    _ => false
                };
            }

            set
            {
                switch (Contact)
                {
                    case ContactClass contactClass:
                        contactClass.TeacherSelected = value;
                        break;
                    case ContactCourse contactCourse:
                        contactCourse.TeacherSelected = value;
                        break;
                    default:
                        // The getter returns false for other types, but writing to it throws, so
                        // check the contact type before setting.
                        throw new NotImplementedException();
                }
            }
        }

        /// <summary>
        /// Only student contacts carry this single-student flag.
        /// </summary>
        public bool StudentSelected
        {
            get => (Contact as ContactStudent)?.StudentSelected ?? false;
            set
            {
                if (Contact is ContactStudent student)
                {
                    student.StudentSelected = value;
                }
                else
                {
                    throw new NotImplementedException();
                }
            }
        }

        /// <summary>
        /// The plural students flag exists only on classes and courses.
        /// </summary>
        public bool StudentsSelected
        {
            get => Contact switch
            {
                ContactClass contactClass => contactClass.StudentsSelected,
                ContactCourse contactCourse => contactCourse.StudentsSelected,
                _ => false
            };
            set
            {
                switch (Contact)
                {
                    case ContactClass contactClass:
                        contactClass.StudentsSelected = value;
                        break;
                    case ContactCourse contactCourse:
                        contactCourse.StudentsSelected = value;
                        break;
                    default:
                        throw new NotImplementedException();
                }
            }
        }

        /// <summary>
        /// Guardians as a group can be selected on courses, classes and students; the getter checks
        /// courses first.
        /// </summary>
        public bool GuardiansSelected
        {
            get => Contact switch
            {
                ContactCourse c => c.GuardiansSelected,
                ContactClass contactClass => contactClass.GuardiansSelected,
                ContactStudent contactStudent => contactStudent.GuardiansSelected,
                _ => false
            };
            set
            {
                switch (Contact)
                {
                    case ContactCourse contactCourse:
                        contactCourse.GuardiansSelected = value;
                        break;
                    case ContactClass contactClass:
                        contactClass.GuardiansSelected = value;
                        break;
                    case ContactStudent contactStudent:
                        contactStudent.GuardiansSelected = value;
                        break;
                    default:
                        throw new NotImplementedException();
                }
            }
        }

        /// <summary>
        /// Covers individual recipients: personnel, guardians and teachers. Students use
        /// StudentSelected instead.
        /// </summary>
        public bool IsSelected
        {
            get => Contact switch
            {
                ContactPersonnel contactPersonnel => contactPersonnel.IsSelected,
                ContactGuardian contactGuardian => contactGuardian.IsSelected,
                ContactTeacher contactTeacher => contactTeacher.IsSelected,
                _ => false
            };
            set
            {
                switch (Contact)
                {
                    case ContactGuardian contactGuardian:
                        contactGuardian.IsSelected = value;
                        break;
                    case ContactPersonnel contactPersonnel:
                        contactPersonnel.IsSelected = value;
                        break;
                    case ContactTeacher contactTeacher:
                        contactTeacher.IsSelected = value;
                        break;
                    default:
                        throw new NotImplementedException();
                }
            }
        }
    }
}
