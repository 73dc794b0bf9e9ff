/*
 * A school, class and student hierarchy. Schools and classes start with empty child lists, and
 * each student carries its events and an optional away record.
 */
using Wilma.Lib.V2.Models.Observation;

namespace Wilma.Lib.V2.Models;

public class WilmaSchoolModel
{
    public int ItemId { get; set; }
    public string Title { get; set; }
    public List<WilmaClassModel> Classes { get; set; } = [];
}

public class WilmaClassModel
{
    public int ItemId { get; set; }
    public string Title { get; set; }
    public List<WilmaStudentModel> Students { get; set; } = [];
}

public class WilmaStudentModel
{
    public int ItemID { get; set; }
    public string Title { get; set; }
    public int SchoolId { get; set; }
    public int ClassId { get; set; }
    public List<ObservationEventModel> Events { get; set; }
    public AwayEventModel AwayEvent { get; set; }
    /// <summary>
    /// Each of these three returns null when AwayEvent is null; the first two also return null when
    /// its Type is null.
    /// </summary>
    public string AwayTypeColor => AwayEvent?.Type?.Background;
    public string AwayTypeText => AwayEvent?.Type?.Title;
    public string AwayTypeGuardianNote => AwayEvent?.Note;
}
