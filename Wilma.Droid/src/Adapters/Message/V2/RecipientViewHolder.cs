/*
 * Displays one recipient row: the name with its abbreviation, and a details line of role type,
 * extra info and, for recipients added after the thread was created, the time they were added. The
 * remove button is shown or hidden once, at construction, from allowEdit. The spoken description
 * uses the same parts, with a localized label before the added time.
 */
using AndroidX.RecyclerView.Widget;
using Android.Widget;
using Android.Views;
using static Wilma.Droid.Adapters.Message.V2.RecipientAdapter;
using Wilma.Lib.V2.Models.Messaging.V1;
using Wilma.Lib.V2.Helpers;

namespace Wilma.Droid.Adapters.Message.V2;

public class RecipientViewHolder : RecyclerView.ViewHolder
{
    private readonly DateTime _threadCreationTime;
    private TextView _recipientName;
    private TextView _recipientDetails;
    private ImageButton _removeButton;


    public RecipientViewHolder(View itemView, bool allowEdit, DateTime threadCreationTime) : base(itemView)
    {
        _threadCreationTime = threadCreationTime;
        _recipientName = itemView.FindViewById<TextView>(Resource.Id.recipientName);
        _recipientDetails = itemView.FindViewById<TextView>(Resource.Id.recipientDetails);
        _removeButton = itemView.FindViewById<ImageButton>(Resource.Id.buttonRemoveRecipient);
        _removeButton.Visibility = allowEdit ? ViewStates.Visible : ViewStates.Gone;
    }

    /// <summary>
    /// Blank parts are dropped before joining with ", ", so a missing role or extra info leaves no
    /// stray separators.
    /// </summary>
    public void Bind(RecipientAdapterModel item, int position)
    {
        _recipientName.Text = string.Join(", ", new[] { item.Name, item.NameAbbreviation }.Where(s => !string.IsNullOrWhiteSpace(s)));

        var headingDetails = string.Join(", ", new[] { item.RoleType, item.ExtraInfo, !AreEqual(_threadCreationTime, item.DateAdded) ? item.DateAdded?.ToString("dd.MM HH:mm") : string.Empty }.Where(s => !string.IsNullOrWhiteSpace(s)));
        var contentDescription = string.Join(", ", new[] { item.RoleType, item.ExtraInfo, !AreEqual(_threadCreationTime, item.DateAdded) ?  LocalizationHelper.GetLocalizedText("participant_added_at_date") + " " +item.DateAdded?.ToString("dd.MM HH:mm") : string.Empty }.Where(s => !string.IsNullOrWhiteSpace(s)));

        _recipientDetails.Text = headingDetails;

        _recipientDetails.ContentDescription = contentDescription;
    }

    /// <summary>
    /// Compares whole seconds after truncation, so any gap under one second counts as equal.
    /// Created 10:00:00.0 and added 10:00:00.8 gives -0.8, which casts to 0, so the date is hidden.
    /// Added 10:00:01.5 gives -1, so the date is shown as dd.MM HH:mm. A missing date is never
    /// equal.
    /// </summary>
    private bool AreEqual(DateTime threadCreationTime, DateTime? dateAdded)
    {
        if (!dateAdded.HasValue)
            return false;

        var difference = threadCreationTime - dateAdded.Value;
        var totalSeconds = difference.TotalSeconds;
        return (int)totalSeconds == 0;
    }
    }
