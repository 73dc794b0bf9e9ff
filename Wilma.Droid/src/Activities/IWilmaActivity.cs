/*
 * Contract with read-write toolbar text and user ID, plus a write-only toolbar resource string.
 */
namespace Wilma.Droid.Activities
{
    public interface IWilmaActivity
    {
        string ToolbarText { get; set; }
        string ToolbarTextResource { set; }
        string UserID { get; set; }

    }
}
