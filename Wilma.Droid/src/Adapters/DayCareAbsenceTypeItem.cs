/*
 * A spinner entry pairing its shown caption with a numeric item id.
 */
namespace Wilma.Droid.Adapters;

public class DayCareAbsenceTypeItem : IGenericSpinnerItem
{
    public string Caption { get; set; }
    public int ItemID { get; set; }
}
