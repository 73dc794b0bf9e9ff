/*
 * Guardian contact whose constructor fixes ContactType to Guardian; ContactStudent reads its
 * IsSelected flag.
 */
using static Wilma.Lib.V2.Constants.Enumerators;

namespace Wilma.Lib.V2.Models.Contact;

public class ContactGuardian : ContactBase
{
    public ContactGuardian()
    {
        ContactType = UserLevel.Guardian;
    }

    public int PasswdID { get; set; }
    public bool IsSelected { get; set; }
}
