/*
 * A user's messaging id, role, label and two permission flags; MessageUserInfoModel holds the same
 * five fields.
 */
namespace Wilma.Lib.V2.DataSources.Json.Messaging;

public record UserInfoDto
{
    public string Id { get; init; }
    public RoleType RoleType { get; init; }
    public string Label { get; init; }
    public bool MayWriteTimedMessage { get; init; }
    public bool MaySendCalendarSlotsMessage { get; init; }
}
