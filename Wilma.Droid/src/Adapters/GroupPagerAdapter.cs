/*
 * Feeds a fixed three-page ViewPager2 with group list fragments for past, current and future
 * groups, creating a new fragment for each request.
 */
using AndroidX.Fragment.App;
using AndroidX.ViewPager2.Adapter;
using Wilma.Droid.Fragments;


namespace Wilma.Droid.Adapters
{
    public class GroupPagerAdapter : FragmentStateAdapter
    {
        /// <summary>
        /// Must match the number of cases below. Any position outside 0..2 falls back to Current.
        /// </summary>
        private const int TAB_COUNT = 3;

        public GroupPagerAdapter(AndroidX.Fragment.App.Fragment fragment) : base(fragment)
        {
        }

        public override int ItemCount => TAB_COUNT;

        public override Fragment CreateFragment(int position)
        {
            GroupListFragment.Tab tab;
            switch (position)
            {
                // Pages run Past, Current, Future, so position 1, the middle page, is Current.
                case 0:
                    tab = GroupListFragment.Tab.Past;
                    break;
                case 1:
                    tab = GroupListFragment.Tab.Current;
                    break;
                case 2:
                    tab = GroupListFragment.Tab.Future;
                    break;
                default:
                    tab = GroupListFragment.Tab.Current;
                    break;
            }

            return new GroupListFragment()
            {
                Arguments = GroupListFragment.Args( tab)
            };
        }
    }
}
