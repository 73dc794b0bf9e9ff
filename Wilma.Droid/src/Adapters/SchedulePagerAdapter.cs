/*
 * Serves 100 schedule pages to a ViewPager2, where position 50 (PAGE_BASE) is the base date and
 * other positions are offsets from it; position 53, for example, gives offset 3. Both page
 * fragments and page titles are built from mBaseDate and that offset.
 */
using System;
using AndroidX.ViewPager2.Adapter;
using Android.Content.Res;
using Orientation = Android.Content.Res.Orientation;
using AndroidX.Fragment.App;
using Wilma.Droid.Fragments;
using Java.Lang;


namespace Wilma.Droid.Adapters
{

	public class SchedulePagerAdapter : FragmentStateAdapter
	{
		public static int PAGE_BASE = 50;
		private const int PAGE_COUNT = 100;

		DateTime mBaseDate;
		Orientation orientation;



		public SchedulePagerAdapter(Fragment fragment, DateTime date) : base(fragment)
		{
			mBaseDate = date;
		}

		public SchedulePagerAdapter(Fragment fragment, DateTime date, Orientation orientation) : this(fragment, date)
		{
			this.orientation = orientation;
		}

		
		public override int ItemCount => PAGE_COUNT;

		public override Fragment CreateFragment(int position)
		{
			return ScheduleFragment.newInstance(mBaseDate, position - PAGE_BASE);
		}

		public ICharSequence GetPageTitleFormatted(int position)
		{
			// orientation keeps its default value when the two-argument constructor was used.
			return new Java.Lang.String(ScheduleFragment.PagerHeader(mBaseDate, position - SchedulePagerAdapter.PAGE_BASE, orientation));
		}

	}
}
