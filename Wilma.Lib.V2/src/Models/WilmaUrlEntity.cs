/*
 * A server URL with a name and an earlier URL.
 */
namespace Wilma.Lib.V2.Models;

public class WilmaUrlEntity
{
    public string Url { get; set; }
    public string Name { get; set; }
    public string FormerUrl { get; set; }
}
