/*
 * Hosts a fragment that shows a message's opened state. On first creation it passes the thread and
 * message ids from the launching intent to that fragment. Back handling depends on the Android
 * version, and the toolbar's Home item acts as back.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Wilma.Droid.Fragments.Message.OpenedState;
using static Wilma.Droid.Fragments.Message.OpenedState.MessageOpenedStateFragment;

namespace Wilma.Droid.Activities.Message.V2;

[Activity(Label = "@string/read_receipts_title")]
public class MessageOpenedStateActivity : WilmaActivity
{
    protected override void OnCreate(Bundle savedInstanceState)
    {
        base.OnCreate(savedInstanceState);

        SetContentView(Resource.Layout.activity_message_opened_state);

        InitToolbar(Resource.Id.toolbar, true, true);

        // Only on first creation: after recreation the fragment manager restores the existing
        // fragment, so adding another would stack a duplicate.
        if (savedInstanceState == null)
        {
            var fragment = new MessageOpenedStateFragment();
            fragment.Arguments = Intent.Extras;

            // A missing extra yields 0 for either id.
            var threadId = Intent.GetLongExtra(ThreadIdKey, 0);
            var messageId = Intent.GetLongExtra(MessageIdKey, 0);

            var args = new Bundle();
            args.PutLong(ThreadIdKey, threadId);
            args.PutLong(MessageIdKey, messageId);

            // This bundle replaces the one set above, so the fragment receives only these two ids.
            fragment.Arguments = args;

            SupportFragmentManager.BeginTransaction()
                .Replace(Resource.Id.messageOpenedStateFragmentContainer, fragment)
                .Commit();
        }
    }

    public override void OnBackPressed()
    {
        // From API 33 onward, back goes through the dispatcher so registered back callbacks run.
        if (OperatingSystem.IsAndroidVersionAtLeast(33))
        {
            base.OnBackPressedDispatcher.OnBackPressed();
        }
        else
        {
            base.OnBackPressed();
        }
    }

    public override bool OnOptionsItemSelected(IMenuItem item)
    {
        switch (item.ItemId)
        {
            case Android.Resource.Id.Home:
                OnBackPressed();
                return true;
        }

        return base.OnOptionsItemSelected(item);
    }
}
