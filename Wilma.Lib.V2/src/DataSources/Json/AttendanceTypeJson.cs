/*
 * Describes one attendance type with its code, caption, description and display strings; it is not
 * an envelope.
 */
namespace Wilma.Lib.V2.DataSources.Json;

public class AttendanceTypeJson
{
    public int Id { get; set; }
    public string Code { get; set; }
    public string Caption { get; set; }
    public string Description { get; set; }
    public bool Edit { get; set; }
    public string Background { get; set; }
    public string Foreground { get; set; }
    public string Highlight { get; set; }
    public string Shadow { get; set; }
    /// <summary>
    /// Nullable, so a missing value stays distinct from false.
    /// </summary>
    public bool? Presence { get; set; }
}
