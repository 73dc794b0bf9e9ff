/*
 * Shows message rows in an Android list and narrows them by a typed search. The list the caller
 * passes becomes _items. On the first search the filter stores that list as _originalData and
 * matches against it on a worker thread. It wraps the hits in JavaHolder objects so they can cross
 * the Java filter API, and PublishResults unwraps them into a new _items list and refreshes the
 * view. AddAll refills the current _items in place and resets _originalData, so later searches
 * start from the refilled list.
 */
using Android.App;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Wilma.Lib.V2.Models.Messaging.V1;

namespace Wilma.Droid.Adapters.Message;

public class MessageListAdapter : BaseAdapter<MessageModel>, IFilterable
{
    /// <summary>
    /// Filled the first time a filter runs after the list is created or refilled through AddAll,
    /// and from then on it is the full set that every search is matched against.
    /// </summary>
    private List<MessageModel> _originalData;
    private readonly Activity _context;
    /// <summary>
    /// The rows currently shown; after a search this is a new list built by PublishResults, no
    /// longer the list passed to the constructor.
    /// </summary>
    private List<MessageModel> _items;
    public MessageListAdapter(Activity context, List<MessageModel> list)
    {
        _context = context;
        _items = list;
        // One filter instance per adapter, exposed through IFilterable so a search view can drive
        // it.
        Filter = new MessageListAdapterFilter(this);
    }

    public Filter Filter { get; }

    public override int Count => _items.Count;

    /// <summary>
    /// Ids are just positions, so the same id can point at a different message after filtering
    /// drops or reorders rows.
    /// </summary>
    public override long GetItemId(int position)
    {
        return position;
    }

    public new MessageModel GetItem(int position)
    {
        return _items[position];
    }

    public override MessageModel this[int position] => _items[position];

    public void Clear()
    {
        _items?.Clear();
    }

    /// <summary>
    /// Clears and refills _items in place and drops the full set kept for searches, so the next
    /// filter matches against the new items.
    /// </summary>
    public void AddAll(IEnumerable<MessageModel> models)
    {
        _originalData = null;
        _items?.Clear();
        _items?.AddRange(models);
        NotifyDataSetChanged();
    }

    public override View GetView(int position, View convertView, ViewGroup parent)
    {
        // A recycled row view is reused; only when there is none is a new row inflated from
        // listitem_message.
        var view = convertView ?? _context.LayoutInflater.Inflate(Resource.Layout.listitem_message, parent, false);
        var message = _items[position];
        TextView textViewCaption;
        TextView textViewTimestamp;
        TextView textViewSender;
        // Once a row has been set up, its Tag holds a ViewHolder, which saves the three
        // FindViewById lookups on every later bind.
        if (view.Tag != null)
        {
            textViewCaption = (view.Tag as ViewHolder).textViewCaption;
            textViewTimestamp = (view.Tag as ViewHolder).textViewTimestamp;
            textViewSender = (view.Tag as ViewHolder).textViewSender;
        }
        else
        {
            textViewCaption = view.FindViewById<TextView>(Resource.Id.caption);
            textViewTimestamp = view.FindViewById<TextView>(Resource.Id.timestamp);
            textViewSender = view.FindViewById<TextView>(Resource.Id.sender);
            ViewHolder viewHolder = new()
            {
                textViewCaption = textViewCaption,
                textViewTimestamp = textViewTimestamp,
                textViewSender = textViewSender
            };
            view.Tag = viewHolder;
        }

        textViewCaption.Text = message.Subject;
        // The timestamp view is always cleared, so rows show only subject and sender.
        textViewTimestamp.Text = string.Empty;
        textViewSender.Text = message.Sender;
        return view;
    }
    public override void NotifyDataSetChanged()
    {
        base.NotifyDataSetChanged();
    }

    /// <summary>
    /// Derives from Java.Lang.Object because View.Tag only accepts Java objects.
    /// </summary>
    private class ViewHolder : Java.Lang.Object
    {
        public TextView textViewCaption;
        public TextView textViewTimestamp;
        public TextView textViewSender;
    }

    private class MessageListAdapterFilter : Filter
    {
        private readonly MessageListAdapter _adapter;
        public MessageListAdapterFilter(MessageListAdapter messageListAdapter) : base()
        {
            _adapter = messageListAdapter;
        }

        protected override FilterResults PerformFiltering(ICharSequence constraint)
        {
            var results = new FilterResults();
            List<MessageModel> filteredDataList = [];
            // Takes the shown list as the search base only when none is stored yet; later searches
            // reuse it even though PublishResults replaces _items with the filtered list.
            _adapter._originalData ??= _adapter._items;
            if (constraint is null)
            {
                // A null constraint returns the full set.
                filteredDataList.AddRange(_adapter._originalData ?? []);
            }
            else if (_adapter._originalData != null && _adapter._originalData.Any())
            {
                // A message matches, ignoring case, when its subject contains the text, its sender
                // starts with it, or its timestamp contains it; the timestamp is written with day
                // and month names in the current culture, the numeric date and a 12-hour time. For
                // example, 'exam' matches a subject of 'Final exam'.
                var filteredList = _adapter._originalData.Where(message =>
                        message.Subject.Contains(constraint.ToString() ?? string.Empty, StringComparison.InvariantCultureIgnoreCase) ||
                        message.Sender.StartsWith(constraint.ToString() ?? string.Empty, StringComparison.InvariantCultureIgnoreCase) ||
                        message.TimeStamp.ToString("dddd MMMM dd.MM.yyyy hh:mm").Contains(constraint.ToString() ?? string.Empty, StringComparison.InvariantCultureIgnoreCase))
                    .ToList();
                filteredDataList.AddRange(filteredList);
            }

            // Each hit is wrapped in a JavaHolder and packed into a Java array, because
            // FilterResults.Values must be a Java object.
            results.Values = FromArray<Java.Lang.Object>(filteredDataList.Select(r => r.ToJavaObject()).ToArray());
            results.Count = filteredDataList.Count;
            constraint?.Dispose();

            return results;
        }

        protected override void PublishResults(ICharSequence constraint, FilterResults results)
        {
            // Runs after PerformFiltering; the Java array is disposed once its holders have been
            // unwrapped.
            using (var values = results.Values)
            {
                // Unwrapping the values also disposes each holder.
                _adapter._items = values.ToArray<Java.Lang.Object>().Select(r => r.ToNetObject<MessageModel>()).ToList();
            }
            _adapter.NotifyDataSetChanged();
            constraint?.Dispose();
            results.Dispose();
        }

    }
}
