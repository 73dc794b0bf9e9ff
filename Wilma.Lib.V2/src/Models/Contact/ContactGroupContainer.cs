/*
 * Holds the contact groups plus a school id-to-name lookup; both start as empty collections.
 */
namespace Wilma.Lib.V2.Models.Contact;

public class ContactGroupContainer
{
    public Dictionary<int, string> SchoolIdNameDictionary { get; set; } = new();
    public List<ContactGroup> ContactGroups { get; set; } = new();
}
