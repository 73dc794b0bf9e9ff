/*
 * Supplies a two-page ViewPager2 with fragments. Each page is an ObservationListFragment, created
 * with true for the first page and false for the second. FragmentStateAdapter ties those pages to
 * the given fragment manager and lifecycle.
 */
using AndroidX.Fragment.App;
using AndroidX.Lifecycle;
using AndroidX.ViewPager2.Adapter;
using Wilma.Droid.Fragments;

namespace Wilma.Droid.Adapters.Observation
{
   public class CustomViewPager2Adapter : FragmentStateAdapter
   {

        public CustomViewPager2Adapter(FragmentManager fragmentManager, Lifecycle lifecycle) : base(fragmentManager, lifecycle)
        {
        }
        private const int TabCount = 2;

        public override int ItemCount => TabCount;

        public override Fragment CreateFragment(int position)
        {
            switch (position)
            {
                case 0:
                    return ObservationListFragment.NewInstance(true) as Fragment;
                case 1:
                    return ObservationListFragment.NewInstance(false) as Fragment;
                    
                default:
                    // Positions other than 0 and 1 get null; the pager only asks for positions
                    // below ItemCount.
                    return null;
            }
        }
    }
}
