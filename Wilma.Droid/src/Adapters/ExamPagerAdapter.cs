/*
 * Supplies a two-page ViewPager2 with exam list fragments: position 0 shows future exams and
 * position 1 shows past ones. TabTitles holds the localized titles in the same order and is built
 * once, when the class is first used.
 */
using AndroidX.Fragment.App;
using AndroidX.ViewPager2.Adapter;
using Wilma.Droid.Fragments;
using static Android.Resource;
using static Wilma.Lib.V2.Helpers.LocalizationHelper;
using JavaString = Java.Lang.String;

namespace Wilma.Droid.Adapters
{
    public class ExamPagerAdapter : FragmentStateAdapter
    {
        const int TAB_COUNT = 2;

        public static JavaString[] TabTitles = {
            new JavaString(GetLocalizedText("ExamsTitleFuture")),
            new JavaString(GetLocalizedText("ExamsTitlePast")) };

        public ExamPagerAdapter(Fragment fragment) : base(fragment) { }

        public override int ItemCount => TAB_COUNT;

        public override Fragment CreateFragment(int position)
        {
            // Any position other than 0 maps to Past, which covers the second of the two pages.
            var tab = position == 0 ? ExamListFragment.Tab.Future : ExamListFragment.Tab.Past;
            // The tab goes into the fragment's Arguments rather than a constructor parameter.
            return new ExamListFragment { Arguments = ExamListFragment.Args(tab) };
        }
    }
}
