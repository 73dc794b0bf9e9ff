/*
 * Declares an empty class with no members.
 */
namespace Wilma.Lib.V2.DataSources.Json;

public class VisitHistoryItemJson
{
}
