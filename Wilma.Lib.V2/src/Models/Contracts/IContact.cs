/*
 * Common contact shape: a numeric id, a caption, a class id and a UserLevel as the contact type.
 */
using static Wilma.Lib.V2.Constants.Enumerators;

namespace Wilma.Lib.V2.Models.Contracts;

/// <summary>
/// Common contact properties.
/// </summary>
public interface IContact
{
    int Id { get; set; }
    string Caption { get; set; }
    int ClassId { get; set; }
    UserLevel ContactType { get; set; }
}
