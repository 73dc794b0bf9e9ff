using Wilma.Lib.V2.Models.Observation;

namespace Wilma.Core.ViewModels.LessonNotes;

/// <summary>
/// Orders lessons by start time, then by caption ignoring case, so lessons starting together keep a
/// stable, readable order.
/// </summary>
public class ScheduleComparer : IComparer<ObservationEventModel>
{
    /// <summary>
    /// A null on either side compares equal to anything, so nulls are not pushed to either end.
    /// </summary>
    public int Compare(ObservationEventModel? x, ObservationEventModel? y)
    {
        // Handle null values
        if (x == null || y == null)
            return 0;

        // Compare by start time first
        var hourComparison = x.Startat.CompareTo(y.Startat);
        if (hourComparison != 0)
            return hourComparison;

        // If start times are equal, compare by name
        return string.Compare(x.Caption, y.Caption, StringComparison.OrdinalIgnoreCase);
    }
}
