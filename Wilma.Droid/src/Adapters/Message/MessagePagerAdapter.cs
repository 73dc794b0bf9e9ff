/*
 * Supplies the six message folder pages of a ViewPager2 and their localized tab titles. Each page
 * is a MessageFolderFragment built from its position and from the search text that
 * MessagesSearchFilter holds when the page is created. Item ids equal positions, so ContainsItem
 * accepts only 0 to 5. JavaHolder and ObjectExtensions wrap .NET objects so they can pass through
 * Java APIs and be unwrapped once.
 */
using AndroidX.Fragment.App;
using AndroidX.Lifecycle;
using AndroidX.ViewPager2.Adapter;
using Wilma.Droid.Fragments.Message;
using Wilma.Lib.V2.Helpers;

namespace Wilma.Droid.Adapters.Message;

internal class MessagePagerAdapter : FragmentStateAdapter
{
    /// <summary>
    /// Read only inside CreateFragment, so a change reaches just the pages created after it.
    /// </summary>
    public string MessagesSearchFilter = "";
    public MessagePagerAdapter(FragmentManager fragmentManager, Lifecycle lifecycle) : base(fragmentManager, lifecycle)
    {
    }

    public override int ItemCount => 6;

    public override Fragment CreateFragment(int position)
    {
        return MessageFolderFragment.NewInstance(position, MessagesSearchFilter);
    }

    public override long GetItemId(int position)
    {
        return position;
    }

    public override bool ContainsItem(long itemId)
    {
        return itemId >= 0 && itemId < ItemCount;
    }

    /// <summary>
    /// Positions 0 to 5 map to unread, inbox, outbox, archive, drafts and events; any other
    /// position yields an empty title.
    /// </summary>
    public static Java.Lang.ICharSequence GetPageTitleFormatted(int position)
    {
        var result = string.Empty;
        switch (position)
        {
            case 0:
                result = LocalizationHelper.GetLocalizedText(nameof(Messages.FolderNameUnread));
                break;
            case 1:
                result = LocalizationHelper.GetLocalizedText(nameof(Messages.FolderNameInbox));
                break;
            case 2:
                result = LocalizationHelper.GetLocalizedText(nameof(Messages.FolderNameOutbox));
                break;
            case 3:
                result = LocalizationHelper.GetLocalizedText(nameof(Messages.FolderNameArchive));
                break;
            case 4:
                result = LocalizationHelper.GetLocalizedText(nameof(Messages.FolderNameDrafts));
                break;
            case 5:
                result = LocalizationHelper.GetLocalizedText(nameof(Messages.FolderNameEvents));
                break;
        }

        return new Java.Lang.String(result);
    }
}

public class JavaHolder : Java.Lang.Object
{
    public readonly object Instance;

    public JavaHolder(object instance)
    {
        Instance = instance;
    }
}

public static class ObjectExtensions
{
    /// <summary>
    /// Returns default for null and throws for any object not made by ToJavaObject. The finally
    /// block disposes the holder even when the cast fails, so each holder can be unwrapped only
    /// once.
    /// </summary>
    public static TObject ToNetObject<TObject>(this Java.Lang.Object value)
    {
        if (value == null)
        {
            return default!;
        }

        if (value is not JavaHolder holder)
        {
            throw new InvalidOperationException(
                "Unable to convert to .NET object. Only Java.Lang.Object created with .ToJavaObject() can be converted.");
        }

        try
        {
            return (TObject)holder.Instance;
        }
        finally
        {
            value.Dispose();
        }
    }

    /// <summary>
    /// A null reference becomes null, while a value type is always wrapped, even when it equals its
    /// default such as 0.
    /// </summary>
    public static Java.Lang.Object ToJavaObject<TObject>(this TObject value)
    {
        if (Equals(value, default(TObject)) && !typeof(TObject).IsValueType)
        {
            return null!;
        }

        return new JavaHolder(value!);
    }
}
