/*
 * Holds the result of turning an exception into a user message and a login prompt.
 */
namespace Wilma.Lib.V2.Helpers;

public class ExceptionHandlerResponse
{
    public bool IsHandled { get; set; }
    public string? MessageTitle { get; set; }
    public string? MessageDescription { get; set; }
    public bool ShowLogin { get; set; }
    public string? ErrorId { get; set; }
}
