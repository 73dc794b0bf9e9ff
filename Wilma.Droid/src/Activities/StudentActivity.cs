using Android.OS;
using Wilma.Droid.Fragments;

namespace Wilma.Droid.Activities;

/// <summary>
/// One student's lesson notes (ObservationListFragment in its student mode); the student comes in
/// the "studentid" and "studentName" extras, and the class, when known, in "classid".
/// </summary>
[Activity(Label = "@string/Student")]
public class StudentActivity : WilmaActivity
{
    protected override void OnCreate(Bundle? savedInstanceState)
    {
        base.OnCreate(savedInstanceState);
        SetContentView(Resource.Layout.activity_fragment_host);
        InitToolbar(Resource.Id.toolbar, true, true);
        LogScreen(nameof(StudentActivity));

        // After recreation the fragment manager restores the fragment itself.
        if (savedInstanceState == null)
        {
            var fragment = ObservationListFragment.NewInstance(Intent.GetIntExtra("studentid", 0),
                Intent.GetIntExtra("classid", 0), Intent.GetStringExtra("studentName"));
            SupportFragmentManager.BeginTransaction()
                .Replace(Resource.Id.fragment_host, (AndroidX.Fragment.App.Fragment)fragment)
                .Commit();
        }
    }
}
