/*
 * Enumerates four selection modes: single, multiple, removal, and none.
 */
namespace Wilma.Droid.Adapters.Observation
{
    public enum SelectionModeEnum
    {
        Single,
        Multiple,
        Removal,
        None
    }
}
