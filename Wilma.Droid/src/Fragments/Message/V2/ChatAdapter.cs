/*
 * Binds a thread's chat messages to RecyclerView rows and reports taps and long presses as
 * selection requests. UpdateData merges incoming items into _items by id and re-sorts them. Clear
 * and UpdateSelectedItemId reset or set the highlighted message, and UpdateCurrentRecipient
 * changes which author counts as the user. When rows are bound, the user's own messages go to the
 * end side and Markdown messages are rendered with a Markwon built on first use. The selection
 * shows as a highlight and in the row's spoken description. The owner decides what a selection
 * means through the two events.
 */
using Android.App;
using Android.Views;
using AndroidX.Core.Content;
using AndroidX.RecyclerView.Widget;
using IO.Norvinia.Markwon;
using Wilma.Core.ViewModels.Messaging.V2;
using Wilma.Droid.Markdown;
using Wilma.Lib.V2.DataSources.Json.Messaging;
using Wilma.Lib.V2.Helpers;
using Wilma.Utils.Crashlytics.Crashes;

namespace Wilma.Droid.Fragments.Message.V2;

/// <summary>
/// The messages of one thread, oldest first. Items are merged by id, so a batch loaded again
/// (cache first, then server) replaces the earlier copies instead of adding duplicates.
/// </summary>
public class ChatAdapter : RecyclerView.Adapter
{
    private readonly List<ChatItem> _items = new();
    private readonly Activity _activity;
    private string _messagingRoleId;
    /// <summary>
    /// Id of the highlighted message, compared with each row's item id while binding.
    /// </summary>
    private long? _selectedItemId;
    /// <summary>
    /// Built on the first Markdown row and reused for later rows.
    /// </summary>
    private Markwon? _markwon;

    /// <summary>
    /// Gets the tapped position; returning true consumes the tap, otherwise it toggles the
    /// selection.
    /// </summary>
    public event Func<int, bool>? MessageClicked;

    /// <summary>
    /// The id of the message to select, or null to drop the selection.
    /// </summary>
    public event Action<long?>? SelectionChangedCallback;

    public ChatAdapter(string messagingRoleId, Activity activity)
    {
        _messagingRoleId = messagingRoleId;
        _activity = activity;
    }

    public override int ItemCount => _items.Count;

    /// <summary>
    /// Positions out of range give null instead of throwing.
    /// </summary>
    public ChatItem? GetItem(int position) => position >= 0 && position < _items.Count ? _items[position] : null;

    public int GetIndexOf(long id) => _items.FindIndex(x => x.Id == id);

    /// <summary>
    /// A row with no item reports NoPosition as its id.
    /// </summary>
    public override long GetItemId(int position) => GetItem(position)?.Id ?? RecyclerView.NoPosition;

    /// <summary>
    /// Example: with items 1 and 2 held, a batch holding a newer 2 and a new 3 replaces 2 in place
    /// and appends 3, then the sort puts all three in time order; null entries are skipped.
    /// </summary>
    public void UpdateData(IEnumerable<ChatItem?> items)
    {
        foreach (var item in items)
        {
            if (item == null)
                continue;
            var index = GetIndexOf(item.Id);
            if (index >= 0)
                _items[index] = item;
            else
                _items.Add(item);
        }

        // Oldest first by timestamp; equal timestamps fall back to id, so their order does not
        // depend on arrival.
        _items.Sort((a, b) => a.Timestamp != b.Timestamp ? a.Timestamp.CompareTo(b.Timestamp) : a.Id.CompareTo(b.Id));
        NotifyDataSetChanged();
    }

    public void Clear()
    {
        _items.Clear();
        _selectedItemId = null;
        NotifyDataSetChanged();
    }

    public void UpdateCurrentRecipient(string messagingRoleId)
    {
        _messagingRoleId = messagingRoleId;
        // Rebinds every row, because the own-or-other alignment depends on this id.
        NotifyDataSetChanged();
    }

    public void UpdateSelectedItemId(long? selectedItemId)
    {
        // Zero or a negative id clears the selection the same way null does.
        _selectedItemId = selectedItemId > 0 ? selectedItemId : null;
        NotifyDataSetChanged();
    }

    public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
    {
        var itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.ChatMessageListItem, parent, false);
        // Rows report their position through these callbacks, so each tap maps to the item there
        // at the time of the tap.
        return new ChatViewHolder(itemView, OnClick, OnLongClick);
    }

    public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
    {
        // Only MessageItem entries are bound; other rows are left as they are.
        if (holder is not ChatViewHolder chatHolder || GetItem(position) is not MessageItem item)
            return;

        var isOwn = item.AuthorId == _messagingRoleId;
        var isSelected = item.Id == _selectedItemId;
        // Own messages are aligned to the end, the way chats tell the sides apart.
        var gravity = isOwn ? GravityFlags.End : GravityFlags.Start;
        chatHolder.Author.Gravity = gravity;
        chatHolder.Message.Gravity = gravity;
        chatHolder.Timestamp.Gravity = gravity;

        chatHolder.Author.Text = item.Author;
        // The year is shown only for messages from earlier years; a message from last March shows
        // its year, one from this year does not.
        chatHolder.Timestamp.Text = item.Timestamp.Year < DateTime.Now.Year
            ? item.Timestamp.ToString("ddd d MMM yyyy HH:mm")
            : item.Timestamp.ToString("ddd d MMM HH:mm");
        // Prefers the plain-text form and falls back to the raw message when that form is empty.
        chatHolder.Message.Text = string.IsNullOrEmpty(item.PlainTextMessage) ? item.Message : item.PlainTextMessage;
        if (item.ContentType == ContentType.Markdown)
        {
            // The plain text set above stays if the renderer can't be built.
            try
            {
                _markwon ??= WilmaMarkwon.Create(_activity);
                // Renders the cleaned Markdown of the raw message over the plain text.
                _markwon.SetMarkdown(chatHolder.Message, WilmaMarkwon.CleanUpMarkdown(item.Message ?? string.Empty));
            }
            catch (Exception e)
            {
                Crashes.TrackError(e);
            }
        }

        // Read by screen readers: the selected marker, sender, message text as finally shown, and
        // time.
        var selectedText = isSelected ? $"{LocalizationHelper.GetLocalizedText("selected")} " : string.Empty;
        chatHolder.ItemView.ContentDescription =
            $"{selectedText}{LocalizationHelper.GetLocalizedText("sender_label")} {item.Author}. {chatHolder.Message.Text}. {chatHolder.Timestamp.Text}";
        int colorValue = ContextCompat.GetColor(chatHolder.ItemView.Context, Resource.Color.green_highlight_transparent);
        // Recycled views are always reset, and only the selected message gets the highlight.
        chatHolder.ItemView.SetBackgroundColor(isSelected ? new Android.Graphics.Color(colorValue) : Android.Graphics.Color.Transparent);
    }

    private void OnClick(int position)
    {
        // Only a true from a handler stops the tap; with no handler the result is null and the tap
        // selects.
        if (MessageClicked?.Invoke(position) == true)
            return;
        // Reuses the long-press path, so an unhandled tap sends the same selection request.
        OnLongClick(position);
    }

    private void OnLongClick(int position)
    {
        // Reports the message id; the highlight itself changes only when UpdateSelectedItemId is
        // called.
        if (GetItem(position) is MessageItem item)
            SelectionChangedCallback?.Invoke(item.Id);
    }

    private class ChatViewHolder : RecyclerView.ViewHolder
    {
        public TextView Message { get; }
        public TextView Timestamp { get; }
        public TextView Author { get; }

        public ChatViewHolder(View itemView, Action<int> clickListener, Action<int> longClickListener) : base(itemView)
        {
            Message = itemView.FindViewById<TextView>(Resource.Id.textViewCaption);
            Timestamp = itemView.FindViewById<TextView>(Resource.Id.textViewTimestamp);
            Author = itemView.FindViewById<TextView>(Resource.Id.textViewSender);

            itemView.Click += (_, _) =>
            {
                // NoPosition means the row has no bound item, for example during removal, so such
                // taps are dropped.
                if (BindingAdapterPosition != RecyclerView.NoPosition)
                    clickListener(BindingAdapterPosition);
            };
            itemView.LongClick += (_, _) =>
            {
                if (BindingAdapterPosition != RecyclerView.NoPosition)
                    longClickListener(BindingAdapterPosition);
            };
        }
    }
}
