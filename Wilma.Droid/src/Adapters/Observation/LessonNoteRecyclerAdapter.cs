/*
 * Shows lesson notes in a RecyclerView, grouped under date headers and ordered newest first, and
 * handles selecting and removing them. SetNotes keeps the given list in _original and flattens it
 * into _notes, a mix of header and note rows that ItemCount, GetItemViewType and OnBindViewHolder
 * all index by position. SelectionState decides what a tap or a long press does. Taps toggle
 * IsSelected and raise OnItemSelected. A long press in removal mode drops the row, plus its header
 * when it was the date's last note, then raises OnItemRemoved. GetSelectedLessonNotes maps
 * selected rows back to the source notes by item id.
 */
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using AndroidX.RecyclerView.Widget;
using Microsoft.Maui.ApplicationModel;
using Wilma.Droid.Activities;
using Wilma.Lib.V2.Models;
using Wilma.Utils.Crashlytics.Crashes;

namespace Wilma.Droid.Adapters.Observation;

public class LessonNoteRecyclerAdapter : RecyclerView.Adapter, View.IOnClickListener, View.IOnLongClickListener
{
    /// <summary>
    /// Dates that already got a header during the current SetNotes pass; the set is cleared at the
    /// start of each pass.
    /// </summary>
    private readonly HashSet<DateTime> _timeStamps = [];
    private List<LessonNoteListModel> _notes;
    /// <summary>
    /// The list last given to SetNotes; GetSelectedLessonNotes returns entries from it rather than
    /// the flattened rows.
    /// </summary>
    private List<LessonNote> _original;
    /// <summary>
    /// Raised from OnClick with the tapped row's position in _notes, a count that includes header
    /// rows.
    /// </summary>
    public EventHandler<LessonNoteSelectedEventArgs> OnItemSelected;

    /// <summary>
    /// Raised from OnLongClick in removal mode with the removed note's ItemId.
    /// </summary>
    public EventHandler<ItemRemovedEventArgs> OnItemRemoved;
    private Context _context;
    private readonly Color _selectedColor;

    public SelectionModeEnum SelectionState { get; set; }

    public LessonNoteRecyclerAdapter(Context context, List<LessonNote> list)
    {
        SetNotes(list);
        try
        {
            // If the resource colour can't be read, the error is reported and selected rows use
            // gray instead.
            _selectedColor = new Color(ContextCompat.GetColor(context, Resource.Color.selectedGreen));
        }
        catch (Exception e)
        {
            Crashes.TrackError(e);
            _selectedColor = Color.Gray;
        }

        _context = context;
    }

    public void SetNotes(List<LessonNote> list)
    {
        _original = list;
        // The existing _notes list is cleared and reused, and the removal notice is posted to the
        // main thread to run later.
        if (_notes != null && _notes.Count > 0)
        {
            var itemCount = _notes.Count - 1;
            _notes.Clear();
            MainThread.BeginInvokeOnMainThread(() => { NotifyItemRangeRemoved(0, itemCount); });
        }

        _notes ??= [];
        _timeStamps.Clear();
        // Notes are sorted newest first, and a header goes before the first note of each date. For
        // notes at 10:00 and 08:00 on one day and one note on the day before, _notes becomes
        // header, note, note, header, note.
        foreach (var lessonNote in list.OrderByDescending(x => x.TimeStamp))
        {
            if (!_timeStamps.Contains(lessonNote.TimeStamp.Date))
            {
                _timeStamps.Add(lessonNote.TimeStamp.Date);
                _notes.Add(new LessonNoteListHeader(lessonNote.TimeStamp.Date));
            }

            _notes.Add(new LessonNoteListItem
            {
                ItemId = lessonNote.ItemID,
                BackgroundColor = lessonNote.BackgroundColor,
                ObservationInfo = lessonNote.ObservationInfo,
                TimeStamp = lessonNote.TimeStamp,
                Course = lessonNote.Course,
                TypeCode = lessonNote.TypeCode,
                DiscId = lessonNote.DiscId,
                DiscName = lessonNote.DiscName,
                TypeName = lessonNote.TypeName,
                PersonnelName = lessonNote.PersonnelName,
                TeacherName = lessonNote.TeacherName
            });
        }

        // Posted to the main thread because RecyclerView change notices must run there.
        MainThread.BeginInvokeOnMainThread(NotifyDataSetChanged);
    }

    public override int ItemCount => _notes.Count;

    /// <summary>
    /// 0 marks a note row and 1 a header row; OnCreateViewHolder picks the layout from the same
    /// values.
    /// </summary>
    public override int GetItemViewType(int position)
    {
        if (_notes[position] as LessonNoteListItem != null)
        {
            return 0;
        }

        return 1;
    }

    public List<LessonNote> GetSelectedLessonNotes()
    {
        // The selected ids form a lazy query that is evaluated again for each note in _original.
        // Matching is by ItemID, so every source note sharing a selected id is returned.
        var selected = _notes.Where(x => x.IsSelected).Select(x => x.ItemId);
        return _original.Where(x => selected.Contains(x.ItemID)).ToList();
    }

    public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
    {
        try
        {
            if (holder is LessonNoteItemViewHolder viewHolder)
            {
                // Skips a bind for a position past the end of a list that has shrunk.
                if (position > _notes.Count - 1)
                {
                    return;
                }

                var viewData = _notes[position];
                viewHolder.caption.Text = viewData.Course;
                viewHolder.tvTimestamp.Text = viewData.TimeStamp.ToString("HH:mm");
                if (!string.IsNullOrEmpty(viewData.BackgroundColor))
                {
                    viewHolder.bar.Visibility = ViewStates.Visible;
                    // ParseColor throws on a malformed colour string; the catch below reports the
                    // error and the rest of this row's binding is skipped.
                    var barColor = Color.ParseColor(viewData.BackgroundColor);
                    viewHolder.bar.SetColorFilter(barColor);
                    viewHolder.bar.SetBackgroundColor(barColor);
                }
                else
                {
                    viewHolder.bar.Visibility = ViewStates.Invisible;
                }

                var text = viewData.TypeName;
                var text2 = viewData.DiscName;

                viewHolder.observationTypeName.Text = text;
                viewHolder.observationTypeName2.Text = text2;

                viewHolder.checkBox.Visibility = SelectionState == SelectionModeEnum.Multiple ? ViewStates.Visible : ViewStates.Gone;

                // An empty first type name is made Invisible, so it keeps its space; an empty
                // second name or caption is Gone and takes no space.
                viewHolder.observationTypeName.Visibility = string.IsNullOrEmpty(viewHolder.observationTypeName.Text) ? ViewStates.Invisible : ViewStates.Visible;
                viewHolder.observationTypeName2.Visibility = string.IsNullOrEmpty(viewHolder.observationTypeName2.Text) ? ViewStates.Gone : ViewStates.Visible;
                viewHolder.caption.Visibility = string.IsNullOrEmpty(viewHolder.caption.Text) ? ViewStates.Gone : ViewStates.Visible;
                viewHolder.removal.Visibility = SelectionState == SelectionModeEnum.Removal ? ViewStates.Visible : ViewStates.Gone;

                viewHolder.checkBox.Checked = _notes[position].IsSelected;
                // Selected rows are tinted only while some selection mode is active.
                if (SelectionState == SelectionModeEnum.None)
                {
                    viewHolder.ItemView.SetBackgroundColor(Color.Transparent);
                }
                else
                {
                    viewHolder.ItemView.SetBackgroundColor(_notes[position].IsSelected ? _selectedColor : Color.Transparent);
                }

                // Shows the teacher name, or the personnel name when the teacher name is empty.
                viewHolder.teacher.Text = !string.IsNullOrEmpty(_notes[position].TeacherName) ? _notes[position].TeacherName : _notes[position].PersonnelName;

                // OnClick and OnLongClick find the row in _notes through the position stored in
                // the Tag. Setting this adapter as the click listener replaces the listener the
                // view holder set.
                viewHolder.ItemView.Tag = position;
                viewHolder.ItemView.SetOnClickListener(this);
                viewHolder.ItemView.SetOnLongClickListener(this);
            }
            else if (holder is LessonNoteHeaderViewHolder headerHolder)
            {
                if (position > _notes.Count - 1)
                {
                    return;
                }

                var headerData = _notes[position];
                headerHolder.TimeStamp.Text = _notes[position].TimeStamp.ToString("dd.MM.yyyy");
                headerHolder.ItemView.Tag = position;
            }
        }
        catch (Exception ex)
        {
            // A failed bind is reported along with whether the activity was destroyed or
            // finishing, rather than crashing the list.
            if (_context is WilmaActivity wilmaActivity)
            {
                Crashes.TrackError(ex, new Dictionary<string, string>
                {
                    { "Context_IsDestroyed", wilmaActivity != null && wilmaActivity.IsDestroyed ? "true" : "false" },
                    { "Context_IsFinishing", wilmaActivity != null && wilmaActivity.IsFinishing ? "true" : "false" }
                });
            }
            else
            {
                Crashes.TrackError(ex, new Dictionary<string, string>
                {
                    { "Context", "Not activity" }
                });
            }
        }
    }

    public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
    {
        if (viewType == 0)
        {
            return new LessonNoteItemViewHolder(LayoutInflater.From(_context)?.Inflate(Resource.Layout.listitem_lessonnote, parent, false));
        }

        return new LessonNoteHeaderViewHolder(LayoutInflater.From(_context)?.Inflate(Resource.Layout.listitem_lessonnote_header, parent, false));
    }

    public void OnClick(View v)
    {
        try
        {
            // With no selection mode, a tap clears every selection.
            if (SelectionState is SelectionModeEnum.None or 0)
            {
                _notes.ForEach(x => x.SetSelected(false));
            }
            int pos = (int)v.Tag;

            // Only Multiple and Single toggle the tapped row, and in both the other rows keep
            // their state.
            if (SelectionState is SelectionModeEnum.Multiple or SelectionModeEnum.Single)
            {
                _notes[pos].SetSelected(!_notes[pos].IsSelected);
            }

            // The checkbox and background of the tapped view are updated directly, without
            // rebinding the row.
            var checkBox = v.FindViewById<CheckBox>(Resource.Id.checkbox);
            if (checkBox != null)
            {
                checkBox.Checked =_notes[pos].IsSelected;
            }
            v.SetBackgroundColor(_notes[pos].IsSelected ? _selectedColor : Color.Transparent);

            if (SelectionState != SelectionModeEnum.None)
            {
                OnItemSelected?.Invoke(this, new LessonNoteSelectedEventArgs(pos));
            }
        }
        catch (Exception ex)
        {
            if (_context is WilmaActivity wilmaActivity)
            {
                Crashes.TrackError(ex, new Dictionary<string, string>
                {
                    { "Context_IsDestroyed", wilmaActivity != null && wilmaActivity.IsDestroyed ? "true" : "false" },
                    { "Context_IsFinishing", wilmaActivity != null && wilmaActivity.IsFinishing ? "true" : "false" }
                });
            }
            else
            {
                Crashes.TrackError(ex, new Dictionary<string, string>
                {
                    { "Context", "Not activity" }
                });
            }
        }
    }

    /// <summary>
    /// Called after the row at position was removed, so position now points at the row that
    /// followed it. Example: with header, A, header, B, removing A at 1 leaves header, header, B;
    /// rows 0 and 1 are both headers, so the header at 0 goes too, leaving header, B.
    /// </summary>
    private bool ShouldRemoveHeader(int position)
    {
        if (position > 0 && _notes[position - 1] is LessonNoteListHeader)
        {
            if (position == _notes.Count || _notes[position] is LessonNoteListHeader)
            {
                // the lesson note to be removed is the only child of header --> remove also header
                return true;
            }
        }

        return false;
    }

    public bool OnLongClick(View v)
    {
        // Outside removal mode a long press does nothing, but it is still consumed by returning
        // true.
        if (SelectionState == SelectionModeEnum.Removal)
        {
            var pos = (int)v.Tag;
            var removableItemId = _notes[pos].ItemId;
            _notes.RemoveAt(pos);
            NotifyItemRemoved(pos);
            if (ShouldRemoveHeader(pos))
            {
                _notes.RemoveAt(pos - 1);
                NotifyItemRemoved(pos - 1);
            }

            NotifyDataSetChanged();
            OnItemRemoved?.Invoke(this, new ItemRemovedEventArgs(removableItemId));
        }
        return true;
    }

    public void ClearSelection()
    {
        _notes?.ForEach(x => x.SetSelected(false));
        NotifyDataSetChanged();
    }

    /// <summary>
    /// Selections are cleared only when the mode actually changes.
    /// </summary>
    public void SetSelectionMode(SelectionModeEnum selectionEnum)
    {
        if (selectionEnum != SelectionState)
        {
            SelectionState = selectionEnum;
            ClearSelection();
        }
    }

    /// <summary>
    /// Marks the notes whose ItemId is in items. It sends no change notice, so rows show the new
    /// state only when they are next bound.
    /// </summary>
    public void SetSelectedItems(int[] items)
    {
        if (items?.Any() != true)
        {
            return;
        }

        if (_notes?.Any() != true)
        {
            return;
        }

        _notes?.Where(x => items.Contains(x.ItemId)).ToList().ForEach(x => x.SetSelected(true));
    }
}

internal class LessonNoteListItem : LessonNoteListModel
{
}

/// <summary>
/// Only TimeStamp is set; a row counts as a header because of its type.
/// </summary>
internal class LessonNoteListHeader : LessonNoteListModel
{
    public LessonNoteListHeader(DateTime timeStamp) : base()
    {
        TimeStamp = timeStamp;
    }
}

/// <summary>
/// One row of _notes, holding either a note's fields or a header's date.
/// </summary>
internal class LessonNoteListModel
{
    public int ItemId { get; set; }
    public DateTime TimeStamp { get; set; }
    public string Course { get; set; }
    public string TypeCode { get; set; }
    public string TypeName { get; set; }
    public string BackgroundColor { get; set; }
    public string DiscName { get; set; }
    public int DiscId { get; set; }
    public string ObservationInfo { get; set; }
    public string TeacherName { get; set; }
    public string PersonnelName { get; set; }

    public void SetSelected(bool selected)
    {
        IsSelected = selected;
    }

    public bool IsSelected { get; set; }
}

internal class LessonNoteHeaderViewHolder : RecyclerView.ViewHolder
{
    public LessonNoteHeaderViewHolder(View itemView) : base(itemView)
    {
        TimeStamp = itemView.FindViewById<TextView>(Resource.Id.timestamp);
        // OnBindViewHolder later replaces this Tag with the row's position.
        itemView.Tag = itemView;
    }

    public TextView TimeStamp { get; set; }
}

internal class LessonNoteItemViewHolder : RecyclerView.ViewHolder, View.IOnClickListener
{
    public LessonNoteItemViewHolder(View itemView) : base(itemView)
    {
        caption = itemView.FindViewById<TextView>(Resource.Id.caption);
        tvTimestamp = itemView.FindViewById<TextView>(Resource.Id.timestamp);
        bar = itemView.FindViewById<ImageView>(Resource.Id.type_background_color);
        removal = itemView.FindViewById<ImageView>(Resource.Id.delete_button);
        observationTypeName = itemView.FindViewById<TextView>(Resource.Id.observation_type_name);
        observationTypeName2 = itemView.FindViewById<TextView>(Resource.Id.observation_type_name2);
        teacher = itemView.FindViewById<TextView>(Resource.Id.teacher);
        checkBox = itemView.FindViewById<CheckBox>(Resource.Id.checkbox);
        itemView.Tag = itemView;
        // This listener does nothing and is replaced once OnBindViewHolder sets the adapter as the
        // listener.
        itemView.SetOnClickListener(this);
    }

    public ImageView removal { get; set; }
    public ImageView bar { get; set; }
    public TextView caption { get; set; }
    public TextView tvTimestamp { get; set; }
    public TextView observationTypeName { get; set; }
    public TextView observationTypeName2 { get; set; }
    public TextView teacher { get; set; }
    public CheckBox checkBox { get; set; }

    public void OnClick(View v)
    {
    }
}

public class LessonNoteSelectedEventArgs : EventArgs
{
    public int Position { get; set; }

    public LessonNoteSelectedEventArgs(int position) : base()
    {
        Position = position;
    }
}

public class ItemRemovedEventArgs : EventArgs
{
    public int ItemId { get; private set; }

    /// <summary>
    /// OnLongClick passes the removed note's ItemId here.
    /// </summary>
    public ItemRemovedEventArgs(int position) : base()
    {
        ItemId = position;
    }
}
