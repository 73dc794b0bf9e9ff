/*
 * Course contact with the same selection flags and nested contacts as ContactClass; ContactType
 * stays at its default unless a caller assigns it.
 */
using Wilma.Lib.V2.Models.Contracts;

namespace Wilma.Lib.V2.Models.Contact;

public class ContactCourse : ContactBase, IContactWithStudents
{
    public bool StudentsSelected { get; set; }
    public bool GuardiansSelected { get; set; }
    public bool TeacherSelected { get; set; }
    public bool CustomStudents { get; set; }
    public bool CustomGuardians { get; set; }
    public int SupervisorID { get; set; }
    public List<IContact>? Contacts { get; set; }
}
