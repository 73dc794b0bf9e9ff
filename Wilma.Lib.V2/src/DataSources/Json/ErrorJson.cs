/*
 * Error details from a response; the string fields start empty rather than null, and StatusCode
 * starts at zero.
 */
namespace Wilma.Lib.V2.DataSources.Json;

public class ErrorJson
{
    public string Id { get; set; } = string.Empty;

    public string InternalErrorCode { get; set; } = string.Empty;

    public string Message { get; set; } = string.Empty;

    public string Description { get; set; } = string.Empty;

    public int StatusCode { get; set; }
}
