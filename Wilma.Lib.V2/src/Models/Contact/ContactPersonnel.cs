/*
 * Personnel contact with a selection flag; the constructor fixes ContactType to Personnel.
 */
using static Wilma.Lib.V2.Constants.Enumerators;

namespace Wilma.Lib.V2.Models.Contact;

public class ContactPersonnel : ContactBase
{
    public bool IsSelected { get; set; }

    public ContactPersonnel()
    {
        ContactType = UserLevel.Personnel;
    }
}
