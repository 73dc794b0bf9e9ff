namespace Wilma.Droid.Fragments;

// SKELETON: to be written (step 7).
public class SettingsFragment : WilmaPreferenceFragment<Wilma.Core.ViewModels.Contracts.ISettingsViewModel>
{

}
