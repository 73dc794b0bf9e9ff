/*
 * Supplies four message folder tabs to a ViewPager2: each page is a MessageFolderFragmentV2 built
 * from its position and the current search filter, and each title comes from a localized folder
 * name.
 */
using AndroidX.Fragment.App;
using AndroidX.ViewPager2.Adapter;
using Wilma.Droid.Fragments.Message.V2;
using Wilma.Lib.V2.Helpers;

namespace Wilma.Droid.Adapters.Message.V2;

internal class MessagePagerAdapterV2(Fragment fragment) : FragmentStateAdapter(fragment)
{
    /// <summary>
    /// Read only inside CreateFragment, so a new value reaches just the pages created after it is
    /// set.
    /// </summary>
    public string MessagesSearchFilter = "";

    public override int ItemCount => 4;

    public override Fragment CreateFragment(int position) =>
        MessageFolderFragmentV2.NewInstance(position, MessagesSearchFilter);

    /// <summary>
    /// Positions 0 to 3 map to inbox, outbox, drafts and trash; any other position gets an empty
    /// title.
    /// </summary>
    public static Java.Lang.ICharSequence GetPageTitleFormatted(int position)
    {
        string title = string.Empty;
        var localizer = LocalizationHelper.GetLocalizedText;

        switch (position)
        {
            case 0:
                title = localizer("FolderNameInbox");
                break;
            case 1:
                title = localizer("FolderNameOutbox");
                break;
            case 2:
                title = localizer("FolderNameDrafts");
                break;
            case 3:
                title = localizer("FolderNameTrash");
                break;
        }

        return new Java.Lang.String(title);
    }
}
