/*
 * Immutable positional record holding an identifier, gradebook name and full caption, with
 * equality comparing all three values.
 */
namespace Wilma.Lib.V2.DataSources.Json.Messaging;

public record PeriodGroupRecordView(string Id, string GradebookName, string FullCaption);
