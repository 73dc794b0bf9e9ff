/*
 * Per-student permission flags: whether presence can be toggled and whether an absence can be
 * added.
 */
namespace Wilma.Lib.V2.DataSources.Json.EarlyEdu;

public class EarlyEduRightJson : BaseJsonItem
{
    public int StudentId { get; set; }

    public bool CanToggleIn { get; set; }

    public bool CanAddAbsence { get; set; }
}
