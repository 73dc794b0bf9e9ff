/*
 * Student contact carrying its own selection flag, its guardians' selection flag and a list of
 * guardian records; the constructor sets ContactType to Student.
 */
using static Wilma.Lib.V2.Constants.Enumerators;

namespace Wilma.Lib.V2.Models.Contact;

public class ContactStudent : ContactBase
{
    private bool _hasSelectedSubGuardians;
    public bool StudentSelected { get; set; }
    public bool GuardiansSelected { get; set; }
    public string? StudentTitle { get; set; }
    public List<ContactGuardian>? GuardianRecords { get; set; }

    public ContactStudent()
    {
        ContactType = UserLevel.Student;
    }

    /// <summary>
    /// The getter is computed from GuardianRecords. It returns true as soon as any guardian has
    /// IsSelected set, and false for a null or empty list.
    /// </summary>
    public bool HasSelectedSubGuardians
    {
        get
        {
            if (GuardianRecords == null)
                return false;

            foreach (var item in GuardianRecords)
            {
                if (item.IsSelected)
                    return true;
            }
            return false;
        }
        set => _hasSelectedSubGuardians = value;
    }
}
