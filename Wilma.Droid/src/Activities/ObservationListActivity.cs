using Android.OS;
using Wilma.Droid.Fragments;

namespace Wilma.Droid.Activities;

/// <summary>
/// The selected role's lesson notes (uncleared and all), opened from a lesson-note push
/// notification after MainActivity has selected the notified user.
/// </summary>
[Activity(Label = "@string/ToolbarTitleObservations")]
public class ObservationListActivity : WilmaActivity
{
    protected override void OnCreate(Bundle? savedInstanceState)
    {
        base.OnCreate(savedInstanceState);
        SetContentView(Resource.Layout.activity_fragment_host);
        InitToolbar(Resource.Id.toolbar, true, true);
        LogScreen(nameof(ObservationListActivity));

        if (savedInstanceState == null)
        {
            SupportFragmentManager.BeginTransaction()
                .Replace(Resource.Id.fragment_host, new LessonNotePagerFragment())
                .Commit();
        }
    }
}
