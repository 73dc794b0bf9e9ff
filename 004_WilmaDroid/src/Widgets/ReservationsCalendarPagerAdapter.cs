namespace Wilma.Droid.Widgets;

// SKELETON: to be written (step 7).
public class ReservationsCalendarPagerAdapter : AndroidX.ViewPager2.Adapter.FragmentStateAdapter
{
    public ReservationsCalendarPagerAdapter(Wilma.Droid.Fragments.ReservationsFragment fragment) : base(fragment) { }
    public override int ItemCount => 0;
    public override AndroidX.Fragment.App.Fragment CreateFragment(int position) => null;
    public DateTime WhatDateHasPosition(int position) => DateTime.Today;
}
