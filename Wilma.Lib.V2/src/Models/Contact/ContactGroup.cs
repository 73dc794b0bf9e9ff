/*
 * Groups the contacts of one ContactGroupType under a title, for the school identified by
 * SchoolId.
 */
using static Wilma.Lib.V2.Constants.Enumerators;
using Wilma.Lib.V2.Models.Contracts;

namespace Wilma.Lib.V2.Models.Contact;

public class ContactGroup
{
    public int SchoolId { get; set; }
    public string? Title { get; set; }
    public List<IContact>? Contacts { get; set; }
    public ContactGroupType Type { get; set; }
}
