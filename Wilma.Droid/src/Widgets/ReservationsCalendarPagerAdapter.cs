using Android.Graphics;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using AndroidX.RecyclerView.Widget;
using Wilma.Core.Helpers;
using Wilma.Core.ViewModels;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.Models.EarlyEdu;
using Wilma.Lib.V2.Utils;

namespace Wilma.Droid.Widgets;

/// <summary>
/// Month pages of the reservations calendar. Page START_POSITION is the current month and the
/// pages around it the months before and after; each page is a row of weekday names over six
/// weeks, Monday first.
/// </summary>
public class ReservationsCalendarPagerAdapter : RecyclerView.Adapter
{
    private const int START_POSITION = 6;
    private const int WEEKS = 6;

    private readonly IDateClickListener _listener;

    public ReservationsCalendarPagerAdapter(IDateClickListener listener)
    {
        _listener = listener;
        // The view model raises this for a new selected day and after the reservations change.
        _listener.ViewModel.OnDateSelected += (sender, date) => NotifyDataSetChanged();
    }

    public override int ItemCount => 2 * START_POSITION + 1;

    public DateTime WhatDateHasPosition(int position) => DateTime.Today.AddMonths(position - START_POSITION);

    public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
    {
        var context = parent.Context;
        // ViewPager2 requires every page to fill it.
        var page = new LinearLayout(context) { Orientation = Orientation.Vertical, LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent) };
        var holder = new MonthViewHolder(page);
        var monday = DateUtils.DateToMonday(DateTime.Today);
        for (int row = 0; row <= WEEKS; row++)
        {
            var week = new LinearLayout(context);
            for (int column = 0; column < 7; column++)
            {
                var cell = new TextView(context) { Gravity = GravityFlags.CenterHorizontal | GravityFlags.CenterVertical };
                week.AddView(cell, new LinearLayout.LayoutParams(0, ViewGroup.LayoutParams.MatchParent, 1));
                if (row == 0)
                {
                    cell.Text = monday.AddDays(column).GetLocalizedDate("ddd");
                    continue;
                }
                int index = holder.Cells.Count;
                holder.Cells.Add(cell);
                cell.Click += (sender, e) =>
                {
                    if (holder.Days[index] is DateTime day) _listener.DateClicked(day);
                };
            }
            page.AddView(week, new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, 0, 1));
        }
        return holder;
    }

    public override async void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
    {
        var page = (MonthViewHolder)holder;
        var date = WhatDateHasPosition(position);
        var month = new DateTime(date.Year, date.Month, 1);
        page.Month = month;
        Draw(page, new List<ReservationModel>());
        var reservations = await ReservationsFor(month);
        // The holder may have been bound to another month while the reservations loaded.
        if (page.Month == month) Draw(page, reservations);
    }

    /// <summary>
    /// Errors are left to the fragment, which fetches the same month and reports them; the page
    /// falls back to the cached month.
    /// </summary>
    private async Task<List<ReservationModel>> ReservationsFor(DateTime month)
    {
        try
        {
            if (ConnectivityHelper.Instance.IsConnected) return await _listener.ViewModel.ReservationsForMonth(month);
        }
        catch (Exception) { }
        try
        {
            return await _listener.ViewModel.ReservationsForCachedMonth(month) ?? new List<ReservationModel>();
        }
        catch (Exception)
        {
            return new List<ReservationModel>();
        }
    }

    private void Draw(MonthViewHolder page, List<ReservationModel> reservations)
    {
        int offset = ((int)page.Month.DayOfWeek + 6) % 7;
        int days = DateTime.DaysInMonth(page.Month.Year, page.Month.Month);
        for (int i = 0; i < page.Cells.Count; i++)
        {
            int day = i - offset;
            DateTime? date = day >= 0 && day < days ? page.Month.AddDays(day) : null;
            page.Days[i] = date;
            page.Cells[i].Text = date?.Day.ToString() ?? string.Empty;
            page.Cells[i].Clickable = date != null;
            DrawDay(page.Cells[i], date == null ? DayState.Empty : _listener.ViewModel.GetDayState(date.Value, reservations, DateTime.Now));
        }
    }

    /// <summary>
    /// Reserved days get the filled marker and the selected day without reservations the ring;
    /// the selected day's number is in the accent colour, locked and past days are grey.
    /// </summary>
    private static void DrawDay(TextView cell, DayState state)
    {
        bool reserved = state is DayState.Reserved or DayState.ReservedToday or DayState.ReservedLock or DayState.ReservedPast;
        cell.SetBackgroundResource(reserved ? Resource.Drawable.rounded_day_selected : state == DayState.EmptyToday ? Resource.Drawable.rounded_day_notselected : 0);
        int color = state switch
        {
            DayState.EmptyToday or DayState.ReservedToday => Resource.Color.main_ui_accent_color,
            DayState.EmptyLock or DayState.ReservedLock or DayState.ReservedPast => Resource.Color.app_gray,
            _ => Resource.Color.blackText
        };
        cell.SetTextColor(new Color(ContextCompat.GetColor(cell.Context, color)));
    }

    private class MonthViewHolder : RecyclerView.ViewHolder
    {
        public MonthViewHolder(View page) : base(page) { }

        public DateTime Month { get; set; }
        public List<TextView> Cells { get; } = new();
        public DateTime?[] Days { get; } = new DateTime?[WEEKS * 7];
    }
}
