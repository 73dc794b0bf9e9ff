/*
 * A recipient the user can address, with role, label and school names, plus a collection whose
 * record list starts empty.
 */
namespace Wilma.Lib.V2.DataSources.Json.Messaging;

public record Recipient
{
    public string RoleGuid { get; init; }
    public RoleType RoleType { get; init; }
    public string Label { get; init; }
    public bool AllowSendingMessage { get; init; }
    public string ExtraInfo { get; init; }
    public string NameAbbreviation { get; init; }
    /// <summary>
    /// Has no default, so it is null until set, unlike AllRecords below.
    /// </summary>
    public List<string> SchoolNames { get; init; }
}

public record RecipientCollection
{
    public List<Recipient> AllRecords { get; init; } = [];
}
