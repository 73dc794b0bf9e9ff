/*
 * Discussion thread states, serialized as member names such as Draft instead of integers.
 */
using System.Text.Json.Serialization;

namespace Wilma.Lib.V2.DataSources.Json.Messaging;
[JsonConverter(typeof(JsonStringEnumConverter))]
public enum ThreadStatus { None, Active, Draft, Pending, Cancelled, PendingCancelled, Hidden, Deleted }
