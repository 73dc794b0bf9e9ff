/*
 * One visit history entry for a student: a date range, the current and original groups, and
 * whether the entry is editable.
 */
using Wilma.Lib.V2.DataSources.Json;

namespace Wilma.Lib.V2.Models.EarlyEdu;

public class VisitHistoryModel : BaseJsonItem
{
    public PersonModel? Student { get; set; }
    public DateTime StartDate { get; set; }
    public DateTime EndDate { get; set; }

    public VisitHistoryGroupModel? CurrentGroup { get; set; }

    public VisitHistoryGroupModel? OriginalGroup { get; set; }

    public bool Editable { get; set; }
}
