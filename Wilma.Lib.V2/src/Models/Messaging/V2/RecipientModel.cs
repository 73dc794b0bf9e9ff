/*
 * Model counterpart of the Recipient record, with the same seven fields; SchoolNames has no
 * default and is null until set.
 */
using Wilma.Lib.V2.DataSources.Json.Messaging;

namespace Wilma.Lib.V2.Models.Messaging.V2;

public class RecipientModel
{
    public string RoleGuid { get; set; }
    public RoleType RoleType { get; set; }
    public string Label { get; set; }
    public bool AllowSendingMessage { get; set; }
    public string ExtraInfo { get; set; }
    public string NameAbbreviation { get; set; }
    public List<string> SchoolNames { get; set; }
}
