/*
 * Contract for spinner items that expose only a read-only caption string.
 */
namespace Wilma.Droid.Adapters;

public interface IGenericSpinnerItem
{
    string Caption { get; }
}
