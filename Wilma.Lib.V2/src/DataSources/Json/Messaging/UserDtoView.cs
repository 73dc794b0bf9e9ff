/*
 * Models a messaging user: basic name and role fields, extended with role id, extra info and added
 * time.
 */
namespace Wilma.Lib.V2.DataSources.Json.Messaging;

public record UserDtoView: BasicUserDto
{
    public string? RoleGuid { get; init; }
    /// <summary>
    /// Lastname then Firstname, e.g. "Lee" and "Ana" give "Lee Ana"; a null part becomes empty
    /// text, so the result is never null.
    /// </summary>
    public string? Label => $"{Lastname} {Firstname}";
    public string? ExtraInfo { get; init; }
    public DateTime? AddedAt { get; init; }
}

public record BasicUserDto
{
    public string? NameAbbreviation { get; init; }
    public RoleType RoleType { get; init; }
    public string? Lastname { get; init; }
    public string? Firstname { get; init; }
}
