/*
 * Copies a JSON recipient's fields one-to-one into a RecipientModel, with no conversion or
 * defaults, as an extension method; a null recipient throws when its first field is read.
 */
using Wilma.Lib.V2.DataSources.Json.Messaging;
using Wilma.Lib.V2.Models.Messaging.V2;

namespace Wilma.Lib.V2.Helpers.Mappers.Messaging.Recipient;

public static class RecipientJsonMappers
{
    internal static RecipientModel Map(this DataSources.Json.Messaging.Recipient recipientJson)
    {
        return new RecipientModel
        {
            RoleGuid = recipientJson.RoleGuid,
            RoleType = recipientJson.RoleType,
            Label = recipientJson.Label,
            AllowSendingMessage = recipientJson.AllowSendingMessage,
            ExtraInfo = recipientJson.ExtraInfo,
            NameAbbreviation = recipientJson.NameAbbreviation,
            SchoolNames = recipientJson.SchoolNames
        };
    }
}
