/*
 * Backs the message list and the message folder pager. MessageListAdapter binds MessageModel rows
 * to message_cell views. Its nested filter keeps the unfiltered list in _originalData, while
 * _items holds the rows on screen. Android's FilterResults carries only Java objects, so the
 * filter wraps each model into a JavaHolder with ToJavaObject, and PublishResults unwraps it again
 * with ToNetObject. MessagePagerAdapter creates six folder fragments, passes each the search text
 * current when it is created, and supplies their localized titles.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using AndroidX.ViewPager2.Adapter;
using Java.Lang;
using Wilma.Core.ViewModels;
using Wilma.Droid.Fragments;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.Models.Messaging.V1;
using Fragment = AndroidX.Fragment.App.Fragment;
using ICharSequence = Java.Lang.ICharSequence;

namespace Wilma.Droid.Adapters;

public class MessageListAdapter : BaseAdapter<MessageModel>, IFilterable
{
    /// <summary>
    /// Stays null until the first filtering pass, which stores the then-current _items list here;
    /// every later pass filters from this list, so both narrowing and widening a search start from
    /// the full set.
    /// </summary>
    private List<MessageModel>? _originalData; // Filtering base data
    private readonly Activity _context;
    private List<MessageModel> _items;

    public MessageListAdapter(Activity context, List<MessageModel> list)
    {
        _context = context;
        _items = list;
        Filter = new MessageListAdapterFilter(this);
    }

    public Filter Filter { get; }

    public override int Count => _items.Count;
    public override long GetItemId(int position)
    {
        return position;
    }

    public MessageModel GetItem(int position) => _items[position];

    public override MessageModel this[int position] => _items[position];

    public void Clear()
    {
        _items?.Clear();
    }

    /// <summary>
    /// Replaces the contents and drops the saved unfiltered list, so the next filtering pass takes
    /// this new data as its base. The clear and refill act on whatever list _items holds at the
    /// time, which after a search is the filtered copy.
    /// </summary>
    public void AddAll(IEnumerable<MessageModel> models)
    {
        _originalData = null;
        _items?.Clear();
        _items?.AddRange(models);
        NotifyDataSetChanged();
    }

    private class ViewHolder : Java.Lang.Object
    {
        public TextView? textViewCaption;
        public TextView? textViewTimestamp;
        public TextView? textViewSender;
    }

    /// <summary>
    /// Reuses convertView when the list recycles one. A newly inflated view gets a ViewHolder in
    /// its Tag, so later binds of that view skip the FindViewById lookups.
    /// </summary>
    public override View GetView(int position, View? convertView, ViewGroup? parent)
    {
        View? view = convertView ?? _context.LayoutInflater.Inflate(Resource.Layout.message_cell, parent, false)!;

        var item = _items[position];

        // Variables for caching purposes
        TextView? textViewCaption;
        TextView? textViewTimestamp;
        TextView? textViewSender;

        // VH
        if (view.Tag != null)
        {
            textViewCaption = ((ViewHolder) view.Tag!).textViewCaption;
            textViewTimestamp = ((ViewHolder) view.Tag!).textViewTimestamp;
            textViewSender = ((ViewHolder) view.Tag!).textViewSender;
        } // No VH
        else
        {
            textViewCaption = view.FindViewById<TextView>(Resource.Id.list_item_caption);
            textViewTimestamp = view.FindViewById<TextView>(Resource.Id.list_item_timestamp);
            textViewSender = view.FindViewById<TextView>(Resource.Id.list_item_sender);
            var holder = new ViewHolder()
            {
                textViewCaption = textViewCaption,
                textViewTimestamp = textViewTimestamp,
                textViewSender = textViewSender
            };
            view.Tag = holder;
        }

        textViewCaption.Text = item.Subject;
        textViewTimestamp.Text = MessageListViewModel.Timestamp(item);
        textViewSender.Text = item.Sender;
        return view;
    }

    public override void NotifyDataSetChanged()
    {
        base.NotifyDataSetChanged();
    }

    private class MessageListAdapterFilter : Filter
    {
        private readonly MessageListAdapter _adapter;

        public MessageListAdapterFilter (MessageListAdapter messageListAdapter)
        {
            _adapter = messageListAdapter;
        }

        /// <summary>
        /// Android's Filter runs this off the UI thread and hands the result to PublishResults. A
        /// null constraint returns results whose Values stay null, which PublishResults reads as a
        /// request to show the unfiltered list.
        /// </summary>
        protected override FilterResults PerformFiltering(ICharSequence? constraint)
        {
            FilterResults results = new Filter.FilterResults();
            // A message matches when its subject contains the constraint, its sender starts with
            // it, or its timestamp formatted as "dddd MMMM dd.MM.yyyy hh:mm" in the current
            // culture contains it, all ignoring case. For example, "mon" matches sender "Monroe"
            // or a Monday timestamp under an English culture. A zero-length constraint matches
            // every message, and an empty base list gives zero results.
            List<MessageModel> tempData = new List<MessageModel>();

            if (_adapter._originalData == null)
            {
                _adapter._originalData = _adapter._items;
            }
            
            // Check constraint validity
            if (constraint == null)
            {
                return results;
            }

            // Set Values
            if (_adapter._originalData is {Count: > 0})
            {
                // Perform Filtering
                var temp = _adapter._originalData.Where(message =>
                    message.Subject.Contains(constraint.ToString() ?? string.Empty, StringComparison.InvariantCultureIgnoreCase) ||
                    message.Sender.StartsWith(constraint.ToString() ?? string.Empty, StringComparison.InvariantCultureIgnoreCase) ||
                    message.TimeStamp.ToString("dddd MMMM dd.MM.yyyy hh:mm").Contains(constraint.ToString() ?? string.Empty, StringComparison.InvariantCultureIgnoreCase)
                ).ToList();

                // Add from temp to tempdata
                tempData.AddRange(temp);
            }

            // Repack data from List<MessageModel> to match type FilterResults expects, which is Java.Lang.Object[]
            results.Values = Java.Lang.Object.FromArray(tempData.Select(r => r.ToJavaObject()).ToArray());
            // Values is set even when nothing matched, so a search with no hits shows an empty
            // list rather than the full one.
            results.Count = tempData.Count;
            constraint.Dispose();

            return results;
        }

        /// <summary>
        /// Runs on the UI thread. Null Values restore the saved full list. Otherwise each
        /// JavaHolder is unwrapped into a fresh list that becomes _items, leaving _originalData
        /// untouched for the next search.
        /// </summary>
        protected override void PublishResults(ICharSequence? constraint, FilterResults results)
        {
            // Repack return data to match types _adapter._items expect which is List<MessageModel>
            if (results.Values == null)
            {
                _adapter._items = _adapter._originalData ?? _adapter._items;
            }
            else
            {
                // ToNetObject disposes each wrapper after unwrapping it, and the using block
                // disposes the array.
                using (var tempData = results.Values)
                {
                    _adapter._items = tempData.ToArray<Java.Lang.Object>().Select(r => r.ToNetObject<MessageModel>()).ToList();
                }
            }
            
            _adapter.NotifyDataSetChanged();

            constraint?.Dispose();
            results.Dispose();
        }
    }
}

/// <summary>
/// Hosts six folder pages, in the same order as the titles from GetPageTitleFormatted.
/// </summary>
internal class MessagePagerAdapter(Fragment fragment) : FragmentStateAdapter(fragment)
{
    /// <summary>
    /// Read only when a page fragment is created, so a change affects fragments created afterwards
    /// and not those already alive.
    /// </summary>
    public string MessagesSearchFilter = "";

    public override int ItemCount => 6;

    public override Fragment CreateFragment(int position)
    {
        return MessageFolderFragment.NewInstance(position, MessagesSearchFilter);
    }

    /// <summary>
    /// Maps page index 0 to 5 to a localized folder name; any other position gets an empty title.
    /// </summary>
    public static ICharSequence GetPageTitleFormatted(int position)
    {
        var resultString = string.Empty;

        switch (position)
        {
            case 0:
                resultString = LocalizationHelper.GetLocalizedText("FolderNameUnread");
                break;
            case 1:
                resultString = LocalizationHelper.GetLocalizedText("FolderNameInbox");
                break;
            case 2:
                resultString = LocalizationHelper.GetLocalizedText("FolderNameOutbox");
                break;
            case 3:
                resultString = LocalizationHelper.GetLocalizedText("FolderNameArchive");
                break;
            case 4:
                resultString = LocalizationHelper.GetLocalizedText("FolderNameDrafts");
                break;
            case 5:
                resultString = LocalizationHelper.GetLocalizedText("FolderNameEvents");
                break;
        }

        return new Java.Lang.String(resultString);
    }
}

/// <summary>
/// Holder that wraps a .NET object in a Java object
/// </summary>
/// <param name="instance"></param>
public class JavaHolder(object instance) : Java.Lang.Object
{
    public readonly object Instance = instance;
}

public static class ObjectExtensions
{
    /// <summary>
    /// Unwraps a value made by ToJavaObject. Null gives default(TObject), and any other
    /// non-JavaHolder Java object throws InvalidOperationException. The wrapper is disposed in the
    /// finally block, even when the cast to TObject throws, so callers must not use it afterwards.
    /// </summary>
    public static TObject? ToNetObject<TObject>(this Java.Lang.Object? value)
    {
        if (value == null)
        {
            return default;
        }
        if (value is not JavaHolder)
        {
            throw new InvalidOperationException("Unable to convert to .NET object. " +
                                                $"Only {nameof(Java.Lang.Object)} created with .{nameof(ToJavaObject)}() can be converted.");
        }

        try
        {
            return (TObject)((JavaHolder)value).Instance;
        }
        finally
        {
            value.Dispose();
        }
    }

    /// <summary>
    /// A null reference-type value gives null instead of a wrapper. Value types, including their
    /// defaults such as 0, are always wrapped.
    /// </summary>
    public static Java.Lang.Object? ToJavaObject<TObject>(this TObject value)
    {
        if (Equals(value, default(TObject)) && typeof(TObject).IsValueType == false)
        {
            return null;
        }
        return new JavaHolder(value!);
    }
}
