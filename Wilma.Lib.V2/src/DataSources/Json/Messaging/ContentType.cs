/*
 * Message content kinds, which JSON carries as their member names.
 */
using System.Text.Json.Serialization;

namespace Wilma.Lib.V2.DataSources.Json.Messaging;
[JsonConverter(typeof(JsonStringEnumConverter))]
public enum ContentType { Markdown, Text, SchoolMessage }
