using Android.App;
using Android.OS;
using Wilma.Droid.Fragments.Message.V2;

namespace Wilma.Droid.Activities.Message.V2;

/// <summary>
/// Hosts one conversation ("threadid", and "istrashed" for the trash folder); the thread view
/// swaps in its details fragment in the same container.
/// </summary>
[Activity(Label = "@string/ToolbarTitleMessages")]
public class MessageActivityV2 : WilmaActivity
{
    protected override void OnCreate(Bundle savedInstanceState)
    {
        base.OnCreate(savedInstanceState);
        SetContentView(Resource.Layout.activity_message_v2);
        InitToolbar(Resource.Id.toolbar, true, true);
        LogScreen(nameof(MessageActivityV2));

        // After a restore the fragment manager re-creates the fragments itself.
        if (savedInstanceState == null)
        {
            var fragment = new MessageThreadViewFragment { Arguments = Intent.Extras };
            SupportFragmentManager.BeginTransaction()
                .Replace(Resource.Id.fragment_container, fragment)
                .Commit();
        }
    }
}
