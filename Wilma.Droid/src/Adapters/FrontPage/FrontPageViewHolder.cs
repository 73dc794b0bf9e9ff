/*
 * View holders for the front-page cards. The abstract base forwards each click to the adapter with
 * the holder's binding position and finds the constraint layout that the adapter resizes; each
 * card type adds its own text and bar views, looked up once at construction. MoreViewHolder stands
 * apart from the base so the adapter can tell the more row from item rows by type.
 */
using Android.Views;
using AndroidX.RecyclerView.Widget;
using AndroidX.ConstraintLayout.Widget;
using Android.Widget;

namespace Wilma.Droid.Adapters.FrontPage;

public abstract class FrontPageViewHolder : RecyclerView.ViewHolder
{
    /// <summary>
    /// listener is the adapter's OnClick, which raises ItemClick.
    /// </summary>
    public FrontPageViewHolder(View itemView, Action<int> listener) : base(itemView)
    {
        // The position is read at click time, so it follows item moves; RecyclerView reports
        // NO_POSITION (-1) while an update is pending.
        itemView.Click += (sender, e) => listener(BindingAdapterPosition);
        // Every card layout is searched for the same id here; if it is missing this stays null and
        // base binding skips sizing.
        ConstraintLayout = itemView.FindViewById<ConstraintLayout>(Resource.Id.adapter_frontpage_announcements_layout);
    }

    public ConstraintLayout ConstraintLayout { get; set; }
}


/// <summary>
/// Not derived from FrontPageViewHolder, so the adapter's binding takes its more-row branch for it.
/// </summary>
public class MoreViewHolder : RecyclerView.ViewHolder
{
    public MoreViewHolder(View itemView, Action<int> listener) : base(itemView)
    {
        itemView.Click += (sender, e) => listener(BindingAdapterPosition);
        // Binding reads this view's layout params without a null check, so each more layout needs
        // a view with this id.
        ConstraintLayout = itemView.FindViewById<ConstraintLayout>(Resource.Id.adapter_frontpage_announcements_layout);
        // The whole row view receives the accessibility description set by the adapter.
        RootView = itemView;
        Text = itemView.FindViewById<TextView>(Resource.Id.adapter_frontpage_more_text);
    }
    public View RootView { get; }
    public TextView Text;
    public ConstraintLayout ConstraintLayout { get; set; }
}

/// <summary>
/// Holds the four homework text views; the adapter fills them only for item rows.
/// </summary>
public class HomeworkViewHolder : FrontPageViewHolder
{
    public HomeworkViewHolder(View itemView, Action<int> listener) : base(itemView, listener)
    {
        Course = itemView.FindViewById<TextView>(Resource.Id.adapter_frontpage_homework_course);
        Homework = itemView.FindViewById<TextView>(Resource.Id.adapter_frontpage_homework_homework);
        Teacher = itemView.FindViewById<TextView>(Resource.Id.adapter_frontpage_homework_teacher);
        Date = itemView.FindViewById<TextView>(Resource.Id.adapter_frontpage_homework_date);
    }

    public TextView Course { get; set; }    
    public TextView Homework { get; set; }
    public TextView Date { get; set; }
    public TextView Teacher { get; set; }
    
}

/// <summary>
/// UnreadMark is a plain view shown or removed by the unread flag.
/// </summary>
public class MessageViewHolder : FrontPageViewHolder
{
    public MessageViewHolder(View itemView, Action<int> listener) : base(itemView, listener)
    {
        Caption = itemView.FindViewById<TextView>(Resource.Id.adapter_frontpage_messages_caption);
        Header = itemView.FindViewById<TextView>(Resource.Id.adapter_frontpage_messages_header);
        Footer = itemView.FindViewById<TextView>(Resource.Id.adapter_frontpage_messages_footer);
        UnreadMark = itemView.FindViewById<View>(Resource.Id.adapter_frontpage_messages_unreadmark);
    }

    public TextView Caption { get; set; }
    public TextView Header { get; set; }
    public TextView Footer { get; set; }
    public View UnreadMark { get; set; }
}

/// <summary>
/// ColorBar shares its id with the reservations and schedule rows.
/// </summary>
public class ObservationViewHolder : FrontPageViewHolder
{
    public ObservationViewHolder(View itemView, Action<int> listener) : base(itemView, listener)
    {
        Caption = itemView.FindViewById<TextView>(Resource.Id.adapter_observations_item_header);
        ColorBar = itemView.FindViewById<View>(Resource.Id.colorBar);
        Time = itemView.FindViewById<TextView>(Resource.Id.suunnitelma);
        Classification = itemView.FindViewById<TextView>(Resource.Id.adapter_observation_item_classification1);
        Classification2 = itemView.FindViewById<TextView>(Resource.Id.adapter_observation_item_classification2);
        Course = itemView.FindViewById<TextView>(Resource.Id.adapter_observation_item_course);

    }

    public TextView Caption { get; set; }
    public TextView Time { get; set; }
    public TextView Classification { get; set; }
    public TextView Classification2 { get; set; }
    public TextView Course { get; set; }

    public View ColorBar { get; set; }
}

/// <summary>
/// ColorBar takes the reservation-state color set by the adapter.
/// </summary>
public class ReservationsViewHolder : FrontPageViewHolder
{
    public ReservationsViewHolder(View itemView, Action<int> listener) : base(itemView, listener)
    {
        Caption = itemView.FindViewById<TextView>(Resource.Id.adapter_reservations_caption);
        Reservations = itemView.FindViewById<TextView>(Resource.Id.adapter_reservations_reservations);
        Date = itemView.FindViewById<TextView>(Resource.Id.adapter_reservations_date);
        ColorBar = itemView.FindViewById<View>(Resource.Id.colorBar);

    }

    public TextView Caption { get; set; }
    public TextView Reservations { get; set; }
    public TextView Date { get; set; }
    public View ColorBar { get; set; }
}

/// <summary>
/// ContentContainer carries the ongoing, ended or default selector background, and Bar is the
/// optional lesson color strip.
/// </summary>
public class ScheduleViewHolder : FrontPageViewHolder
{
    public ScheduleViewHolder(View itemView, Action<int> listener) : base(itemView, listener)
    {
        Caption = itemView.FindViewById<TextView>(Resource.Id.adapter_schedulelist_item_header);
        Time = itemView.FindViewById<TextView>(Resource.Id.adapter_frontpage_schedule_item_time);
        Footer = itemView.FindViewById<TextView>(Resource.Id.adapter_schedulelist_item_footer);
        ContentContainer = itemView.FindViewById<View>(Resource.Id.adapter_frontpage_schedule_linearLayout);
        DayTitle = itemView.FindViewById<TextView>(Resource.Id.listview_header_title);
        NavigationIndicator = itemView.FindViewById<ImageView>(Resource.Id.adapter_frontpage_schedule_navigation);
        Bar = itemView.FindViewById<View>(Resource.Id.colorBar);

    }

    public TextView Caption { get; set; }
    public TextView Time { get; set; }
    public TextView Footer { get; set; }
    public View ContentContainer { get; set; }
    public TextView DayTitle { get; set; }
    public ImageView NavigationIndicator { get; set; }
    public View Bar { get; set; }
}
