/*
 * Supplies tab labels to a TabLayoutMediator, where each tab position indexes a fixed two-entry
 * list of localized titles: position 0 shows "Uncleared" and position 1 shows "All".
 */
using System.Collections.Generic;
using Android.OS;
using Android.Views;
using Google.Android.Material.Tabs;

namespace Wilma.Droid.Fragments
{
    public class CustomStrategy : Java.Lang.Object, TabLayoutMediator.ITabConfigurationStrategy
    {
        List<string> tabTitles = new List<string>
        {
            Wilma.Lib.V2.Helpers.LocalizationHelper.GetLocalizedText("Uncleared"),
            Wilma.Lib.V2.Helpers.LocalizationHelper.GetLocalizedText("All"),
        };

        public void OnConfigureTab(TabLayout.Tab p0, int p1)
        {
            p0.SetText(tabTitles[p1]);
        }
    }
}
