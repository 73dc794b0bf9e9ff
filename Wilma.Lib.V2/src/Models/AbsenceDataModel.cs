/*
 * An absence entry that links a date to a numeric reason id and a student id.
 */
namespace Wilma.Lib.V2.Models;

public class AbsenceDataModel
{
    public DateTime Date { get; set; }
    public int ReasonId { get; set; }
    public int StudentId { get; set; }
}
