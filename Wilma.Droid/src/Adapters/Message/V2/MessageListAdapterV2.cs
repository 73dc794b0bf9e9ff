/*
 * Lists the message threads of one folder in a RecyclerView and reports clicks, long clicks and
 * selection changes to an IMessageListInteractionListener. Incoming threads are copied into the
 * adapter's own list. The list changes on the calling thread, while the matching notify calls are
 * posted to the main thread. Selection is tracked by row position and can be single or multiple;
 * while IsSelectionMode is on, a click toggles selection, and otherwise it opens the thread.
 * Binding shows unread threads in bold, shows recipients instead of the sender in the draft and
 * sent folders, and highlights selected rows.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Microsoft.Maui.ApplicationModel;
using Wilma.Lib.V2.Models.Messaging.V1;
using Wilma.Lib.V2.Models.Messaging.V2;
using Wilma.Droid.Helpers;
using Type = System.Type;
using Wilma.Lib.V2.Helpers;

namespace Wilma.Droid.Adapters.Message.V2;

public class MessageListAdapterV2 : RecyclerView.Adapter
{
    /// <summary>
    /// Starts empty so the constructor's AddRange has a target; items are copied in rather than
    /// keeping the caller's list.
    /// </summary>
    private List<MessageThreadModelV2>? _data = new List<MessageThreadModelV2>();
    private readonly IMessageListInteractionListener _interactionListener;
    private readonly string _folder;
    /// <summary>
    /// Both typefaces are created once here and reused on every bind.
    /// </summary>
    private readonly Typeface _boldTypeface;
    private readonly Typeface _normalTypeface;
    /// <summary>
    /// Set after every toggle: true exactly while SelectedPositions has entries.
    /// </summary>
    public bool IsSelectionMode { get; set; }
    /// <summary>
    /// Holds adapter positions, not thread ids; RemoveItem shifts them past the removed row and
    /// UpdateData clears them.
    /// </summary>
    public List<int> SelectedPositions { get; } = new List<int>();
    /// <summary>
    /// When true, selecting a row drops any earlier selection; when false, each toggle adds or
    /// removes just that row.
    /// </summary>
    public bool IsSingleSelection { get; set; } = true; // Change selection mode here
    public MessageListAdapterV2(List<MessageThreadModelV2> data, IMessageListInteractionListener interactionListener, string folder)
    {
        _interactionListener = interactionListener;
        _folder = folder;
        _boldTypeface = Typeface.Create("sans-serif", TypefaceStyle.Bold);
        _normalTypeface = Typeface.Create("sans-serif", TypefaceStyle.Normal);
        UpdateDataInternal(data);
    }

    /// <summary>
    /// Empties the list without any change notification.
    /// </summary>
    public void Clear()
    {
        _data?.Clear();
    }

    /// <summary>
    /// Appends rather than replaces; the notification is posted to the main thread, so the list has
    /// already changed when RecyclerView is told.
    /// </summary>
    private void UpdateDataInternal(List<MessageThreadModelV2> data)
    {
        _data.AddRange(data);
        MainThread.BeginInvokeOnMainThread(NotifyDataSetChanged);
    }

    public void AddMessages(List<MessageThreadModelV2> newMessages)
    {
        UpdateDataInternal(newMessages);
    }

    /// <summary>
    /// Replaces the whole list; SelectedPositions is cleared, since old positions do not match the
    /// new items.
    /// </summary>
    public void UpdateData(List<MessageThreadModelV2> data)
    {
        _data.Clear();
        SelectedPositions.Clear();
        UpdateDataInternal(data);
    }

    /// <summary>
    /// Finds the row with IndexOf, so the model must be an element of the list or equal to one;
    /// otherwise nothing changes and the listener is not called.
    /// </summary>
    public void ToggleSelection(MessageThreadModelV2 messageThreadModelV2)
    {
        var position = _data.IndexOf(messageThreadModelV2);
        if (position == -1)
            return;
        ToggleSelection(position);
        _interactionListener?.OnSelectionChanged(messageThreadModelV2.Id, messageThreadModelV2);
    }

    /// <summary>
    /// In single mode every previously selected row is redrawn to drop its highlight, and the
    /// tapped row is added only if it was not selected: with [3] selected, toggling 5 gives [5],
    /// while toggling 3 gives [] and ends selection mode.
    /// </summary>
    public void ToggleSelection(int position)
    {
        if (IsSingleSelection)
        {
            var previous = SelectedPositions.ToArray();
            SelectedPositions.Clear();
            foreach (var previousPosition in previous)
            {
                NotifyItemChanged(previousPosition);
            }

            if (!previous.Contains(position))
            {
                SelectedPositions.Add(position);
            }
        }
        else
        {
            if (SelectedPositions.Contains(position))
                SelectedPositions.Remove(position);
            else
                SelectedPositions.Add(position);
        }

        IsSelectionMode = SelectedPositions.Any();
        NotifyItemChanged(position);
    }

    public override int ItemCount => _data?.Count ?? 0;

    /// <summary>
    /// Looks up by thread Id and returns null when none matches.
    /// </summary>
    internal MessageThreadModelV2? GetItem(long id) => _data?.FirstOrDefault(x => x.Id == id);

    /// <summary>
    /// Replaces the row in place; a null item or a position outside 0..Count-1 is ignored.
    /// </summary>
    public void UpdateItemAt(MessageThreadModelV2 item, int position)
    {

        if (item is null) return;
        if (position < 0 || position >= _data.Count) return;

        _data[position] = item;

        MainThread.BeginInvokeOnMainThread(() =>
        {
            NotifyItemChanged(position);
        });
    }

    /// <summary>
    /// Matches on Id, not reference, so a fresh copy of a thread replaces the old one at its
    /// current row.
    /// </summary>
    public void UpdateItem(MessageThreadModelV2 item)
    {
        if (item is null) return;

        var existing = _data.FirstOrDefault(x => x.Id == item.Id);
        if (existing is null) return;

        var index = _data.IndexOf(existing);
        if (index < 0) return;

        _data[index] = item;

        MainThread.BeginInvokeOnMainThread(() =>
        {
            NotifyItemChanged(index);
        });
    }

    public void RemoveItem(MessageThreadModelV2 item)
    {
        if (item is null) return;



        var existing = _data.FirstOrDefault(x => x.Id == item.Id);
        if (existing is null) return;

        var index = _data.IndexOf(existing);

        if (index < 0) return;

        _data.RemoveAt(index);
        // Positions above the removed row move down by one so they still point at the same
        // threads: with [2, 5] selected, removing row 3 leaves [2, 4], and removing row 2 leaves
        // [4].
        SelectedPositions.Remove(index);
        for (var i = 0; i < SelectedPositions.Count; i++)
        {
            if (SelectedPositions[i] > index)
                SelectedPositions[i]--;
        }

        MainThread.BeginInvokeOnMainThread(() =>
        {
            NotifyItemRemoved(index);
        });
    }

    /// <summary>
    /// Returns the thread Id, or -1 for a position outside the list or a null entry.
    /// </summary>
    public override long GetItemId(int position)
    {
        if (position < 0 || position >= _data.Count) return -1;

        var item = _data[position];
        return item is null ? -1 : item.Id;
    }

    /// <summary>
    /// All rows share one layout; -1 marks a position outside the list.
    /// </summary>
    public override int GetItemViewType(int position)
    {
        if (position < 0 || position >= _data.Count) return -1;

        return 1;
    }

    public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
    {
        if (viewType == -1)
            return null;

        var itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.ChatMessageListItem, parent, false);
        return new MessageViewHolder(itemView, OnClick, OnLongClick);
    }

    /// <summary>
    /// In selection mode a click toggles the row instead of opening it; a click on an empty list is
    /// ignored.
    /// </summary>
    void OnClick(int position)
    {
        if (!_data.Any())
            return;

        var item = _data[position];
        if (item is null) return;


        if (IsSelectionMode)
        {
            ToggleSelection(position);
            _interactionListener?.OnSelectionChanged(item.Id, item);
            return;
        }

        _interactionListener?.OnClick(item.Id, item);
    }

    void OnLongClick(int position)
    {
        var item = _data[position];
        if (item is null) return;

        _interactionListener?.OnLongClick(item.Id, item);
    }

    public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
    {
        if (holder is not MessageViewHolder dataHolder)
            return;

        var item = _data[position];
        // Typeface and background are set on every bind in both directions, because a recycled
        // holder keeps whatever the previous row gave it.
        var typeface = item.Unread ? _boldTypeface : _normalTypeface;
        var typefaceStyle = item.Unread ? TypefaceStyle.Bold : TypefaceStyle.Normal;
        dataHolder.textViewCaption.SetTypeface(typeface, typefaceStyle);
        dataHolder.textViewTimestamp.SetTypeface(typeface, typefaceStyle);
        dataHolder.textViewSender.SetTypeface(typeface, typefaceStyle);

        // The year appears only for threads from an earlier year; threads from the current year
        // leave it out.
        var timestamp = item.TimeStamp.Year < DateTime.Now.Year
            ? item.TimeStamp.ToString("ddd d MMM yyyy HH:mm")
            : item.TimeStamp.ToString("ddd d MMM HH:mm");

        var isSelected = SelectedPositions.Contains(position);

        dataHolder.textViewCaption.Text = item.Subject;
        dataHolder.textViewTimestamp.Text = timestamp;
        // Draft and sent folders show the recipients' labels joined with a comma, and a null
        // recipient list gives an empty text; other folders show the sender.
        if (_folder is "draft" or "sent")
        {
            var recipients = string.Join(",", item.Recipients?.Select(x => x.Label) ?? Array.Empty<string>());
            dataHolder.textViewSender.Text = recipients;
            // The spoken description starts with the localized "selected" text for selected rows,
            // so screen readers announce the selection.
            dataHolder.textViewSender.ContentDescription = isSelected
                ? $"{LocalizationHelper.GetLocalizedText("selected")} {LocalizationHelper.GetLocalizedText("message_recipients")} {recipients}"
                : $"{LocalizationHelper.GetLocalizedText("message_recipients")} {recipients}";
        }
        else
        {
            var sender = item.Sender;
            dataHolder.textViewSender.Text = sender;
            dataHolder.textViewSender.ContentDescription = isSelected
                ? $"{LocalizationHelper.GetLocalizedText("selected")} {LocalizationHelper.GetLocalizedText("sender_label")} {sender}"
                : $"{LocalizationHelper.GetLocalizedText("sender_label")} {sender}";
        }
        int colorValue = AndroidX.Core.Content.ContextCompat.GetColor(dataHolder.ItemView.Context, Resource.Color.green_highlight_transparent);
        dataHolder.ItemView.SetBackgroundColor(isSelected ? new Android.Graphics.Color(colorValue) : Android.Graphics.Color.Transparent);
    }

    private class MessageViewHolder : RecyclerView.ViewHolder
    {
        public TextView textViewCaption;
        public TextView textViewTimestamp;
        public TextView textViewSender;

        /// <summary>
        /// Handlers read BindingAdapterPosition at click time, so a recycled holder reports the row
        /// it shows now; clicks on a holder with NoPosition, which means it is not bound to a
        /// position, are skipped.
        /// </summary>
        public MessageViewHolder(View itemView, Action<int> clickListener, Action<int> longClickListener)
            : base(itemView)
        {
            textViewCaption = itemView.FindViewById<TextView>(Resource.Id.textViewCaption);
            textViewTimestamp = itemView.FindViewById<TextView>(Resource.Id.textViewTimestamp);
            textViewSender = itemView.FindViewById<TextView>(Resource.Id.textViewSender);

            // Checked once when the holder is created, so existing holders keep their long-click
            // setting if TalkBack is switched on or off later.
            var isTalkBackActive = AccessibilityHelper.IsTalkBackEnabled(itemView.Context);

            itemView.Click += (sender, e) =>
            {
                if (BindingAdapterPosition != RecyclerView.NoPosition)
                {
                    clickListener(BindingAdapterPosition);
                }
            };
            if (!isTalkBackActive) //isTalkBackActive messes up multi select
                itemView.LongClick += (sender, e) =>
                {
                    if (BindingAdapterPosition != RecyclerView.NoPosition)
                    {
                        longClickListener(BindingAdapterPosition);
                    }
                };
        }
    }

    /// <summary>
    /// Each callback receives both the thread Id and the model taken from the adapter's list.
    /// </summary>
    public interface IMessageListInteractionListener
    {
        void OnClick(long id, MessageThreadModelV2? selectedItem);
        void OnLongClick(long id, MessageThreadModelV2? selectedItem);
        void OnSelectionChanged(long id, MessageThreadModelV2? selectedItem);
    }
}
