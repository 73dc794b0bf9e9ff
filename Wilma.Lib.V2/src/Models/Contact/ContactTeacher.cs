/*
 * Teacher contact with a selection flag; the constructor fixes ContactType to Teacher.
 */
using static Wilma.Lib.V2.Constants.Enumerators;

namespace Wilma.Lib.V2.Models.Contact;

public class ContactTeacher : ContactBase
{
    public bool IsSelected { get; set; }

    public ContactTeacher()
    {
        ContactType = UserLevel.Teacher;
    }
}
