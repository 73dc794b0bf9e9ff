using Android.App;
using Android.OS;
using Wilma.Droid.Fragments;

namespace Wilma.Droid.Activities;

/// <summary>
/// Lists the appointment slots of one message ("itemid" extra); a tapped slot opens the
/// enrolment dialog.
/// </summary>
[Activity(Label = "@string/AppointmentInvites")]
public class AppointmentActivity : WilmaActivity
{
    protected override void OnCreate(Bundle? savedInstanceState)
    {
        base.OnCreate(savedInstanceState);
        SetContentView(Resource.Layout.activity_appointment);
        InitToolbar(Resource.Id.toolbar, true, true);
        ToolbarTextResource = "AppointmentInvites";

        // After a restore the fragment manager has re-created the list; only its handler is lost.
        var list = SupportFragmentManager.FindFragmentById(Resource.Id.appointmentFragmentContainer) as AppointmentListFragment;
        if (list == null)
        {
            list = (AppointmentListFragment)AppointmentListFragment.newInstance(Intent?.Extras ?? new Bundle());
            SupportFragmentManager.BeginTransaction()
                .Replace(Resource.Id.appointmentFragmentContainer, list)
                .Commit();
        }

        list.AppointmentClicked += AppointmentList_AppointmentClicked;
        LogScreen(nameof(AppointmentActivity));
    }

    private void AppointmentList_AppointmentClicked(object sender, AppointmentClickedArgs e)
    {
        if (IsFinishing || IsDestroyed)
        {
            return;
        }

        e.UserID = UserID;
        var dialog = (AppointmentFragment)AppointmentFragment.newInstance(e.Args);
        dialog.Show(SupportFragmentManager, AppointmentFragment.TAG);
    }
}
