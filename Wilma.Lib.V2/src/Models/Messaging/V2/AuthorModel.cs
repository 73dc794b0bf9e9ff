/*
 * Author and minimal recipient shapes for messaging; both build a display label from the last name
 * followed by the first name.
 */
using Wilma.Lib.V2.DataSources.Json.Messaging;

namespace Wilma.Lib.V2.Models.Messaging.V2;

public class AuthorModel
{
    public string Id { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    /// <summary>
    /// Computed on each read as last name, a space, then first name: LastName "B" and FirstName "A"
    /// give "B A". Null parts become empty, so two nulls give a single space.
    /// </summary>
    public string Label => $"{LastName} {FirstName}";
    public string NameAbbreviation { get; set; }
    public string ExtraInfo { get; set; }
    public DateTime? AddedAt { get; set; }
    public RoleType RoleType { get; set; }
}

public class MinimalRecipientModel
{
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string Label => $"{LastName} {FirstName}";
    public string NameAbbreviation { get; set; }
    public RoleType RoleType { get; set; }
}
