/*
 * Common contact fields; the guardian, personnel, student and teacher subclasses set ContactType
 * in their constructors.
 */
using static Wilma.Lib.V2.Constants.Enumerators;
using Wilma.Lib.V2.Models.Contracts;

namespace Wilma.Lib.V2.Models.Contact;

public abstract class ContactBase : IContact
{
    public int Id { get; set; }
    public string? Caption { get; set; }
    public int ClassId { get; set; }
    public UserLevel ContactType { get; set; }
}
