/*
 * A user role with names, type, numeric id, form key, slug, features, schools and photo.
 */
using static Wilma.Lib.V2.Constants.Enumerators;

namespace Wilma.Lib.V2.Models;

public class UserModel
{
    /// <summary>
    /// Built on each read from the parent id, the UserType enum name and the numeric id, joined by
    /// colons. With ParentId "P" and PrimusID 7, it gives "P:" plus the type name plus ":7".
    /// </summary>
    public string Id => $"{ParentId}:{UserType}:{PrimusID}";
    public string ParentId { get; set; }
    public string WilmaUrl { get; set; }
    public string Name { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public UserLevel UserType { get; set; }
    public int PrimusID { get; set; }
    public string FormKey { get; set; }
    public string Slug { get; set; }
    public WilmaFeatures Features { get; set; }
    public Dictionary<int, string>? Schools { get; set; }
    /// <summary>
    /// A null Photo makes the lifted comparison false, and so does an empty array, so only a photo
    /// of at least one byte counts.
    /// </summary>
    public bool HasUserImage => Photo?.Length > 0;
    public byte[] Photo { get; set; }
}
