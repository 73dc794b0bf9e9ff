/*
 * Listener contract receiving the integer resource ID of a selected menu item.
 */
namespace Wilma.Droid.Fragments.Navigation;

public interface IMenuItemSelectedListener
{
    void OnMenuItemSelected(int selectedResourceId);
}
