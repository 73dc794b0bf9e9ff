using Android.App;
using Android.OS;
using Android.Views;
using Wilma.Droid.Fragments.Message.V2;

namespace Wilma.Droid.Activities.Message.V2;

/// <summary>
/// Hosts the recipient picker. The current selection comes in as the picker's extras, and the
/// picker sets the chosen ids and names as this activity's result.
/// </summary>
[Activity(Label = "@string/recipients_label")]
public class RecipientTreeViewActivity : WilmaActivity
{
    protected override void OnCreate(Bundle savedInstanceState)
    {
        base.OnCreate(savedInstanceState);
        SetContentView(Resource.Layout.activity_message_v2);
        InitToolbar(Resource.Id.toolbar, true, true);
        LogScreen(nameof(RecipientTreeViewActivity));

        if (savedInstanceState == null)
        {
            var fragment = new RecipientTreeViewFragment { Arguments = Intent.Extras };
            SupportFragmentManager.BeginTransaction()
                .Replace(Resource.Id.fragment_container, fragment)
                .Commit();
        }
    }

    // Home steps up one level of the tree, which the picker's own menu handles.
    public override bool OnOptionsItemSelected(IMenuItem item) =>
        item.ItemId != Android.Resource.Id.Home && base.OnOptionsItemSelected(item);
}
