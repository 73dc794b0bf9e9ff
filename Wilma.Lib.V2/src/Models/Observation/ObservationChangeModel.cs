/*
 * A batch of observation changes. Each item targets one event by its string id and carries new
 * type ids, a message, a visibility flag and a duration; the batch starts with no items.
 */
namespace Wilma.Lib.V2.Models.Observation;

public class ObservationChangeModel
{
    public bool EditGroup { get; set; }
    public List<ObservationChangeItemModel> ObservationChangeItems { get; set; } = [];
}

public class ObservationChangeItemModel
{
    /// <summary>
    /// A string, matching ObservationEventModel.Eventid.
    /// </summary>
    public string TargetEvent { get; set; }
    public int ObservationType { get; set; }
    public int OtherType { get; set; }
    public string Message { get; set; }
    public bool MessageVisible { get; set; }
    public int Duration { get; set; }
}
