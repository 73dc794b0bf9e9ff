/*
 * Model-side copy of UserInfoDto, with the same id, role, label and two permission flags.
 */
using Wilma.Lib.V2.DataSources.Json.Messaging;

namespace Wilma.Lib.V2.Models.Messaging.V2;

public class MessageUserInfoModel
{
    public string Id { get; set; }
    public RoleType RoleType { get; set; }
    public string Label { get; set; }
    public bool MayWriteTimedMessage { get; set; }
    public bool MaySendCalendarSlotsMessage { get; set; }
}
