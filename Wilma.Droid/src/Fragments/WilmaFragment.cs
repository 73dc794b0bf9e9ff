/*
 * Base classes for the app's fragments. The dialog and preference variants resolve a view model of
 * type T from IoC in their constructors, expose it as ViewModel, and meet IWilmaFragment with
 * async hooks that return completed tasks. WilmaFragment fixes the type to IBaseViewModel.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using AndroidX.Fragment.App;
using Wilma.Core;
using Wilma.Core.ViewModels.Contracts;
using Wilma.Utils.Crashlytics.Analytics;

namespace Wilma.Droid.Fragments;

public class WilmaFragmentStartedEventArgs : EventArgs
{
    /// <summary>
    /// The single flag carried to OnFragmentStart subscribers.
    /// </summary>
    public bool V { get; }

    public WilmaFragmentStartedEventArgs(bool v)
    {
        V = v;
    }
}

public class WilmaFragment : WilmaFragment<IBaseViewModel>, IWilmaFragment
{
}

public class WilmaDialogFragment<T> :
    DialogFragment,
    IWilmaFragment
{
    protected T ViewModel { get; }

    public WilmaDialogFragment()
    {
        // Resolving in the constructor makes ViewModel available before any lifecycle method runs.
        ViewModel = IoC.Resolve<T>();
    }

    public Task OnStartAsync => Task.CompletedTask;

    public Task OnCreateAsync => Task.CompletedTask;

    public Task OnResumeAsync => Task.CompletedTask;

    public event EventHandler<WilmaFragmentStartedEventArgs> OnFragmentStart;
}

public abstract class WilmaPreferenceFragment<T> : AndroidX.Preference.PreferenceFragmentCompat, IWilmaFragment
{
    public event EventHandler<WilmaFragmentStartedEventArgs> OnFragmentStart;

    /// <summary>
    /// Records a "LogScreen" analytics event whose only parameter, ScreenName, is the given name.
    /// </summary>
    protected void LogScreen(string name)
    {
        var parameters = new Dictionary<string, string>
        {
            { "ScreenName", name }
        };
        Analytics.TrackEvent("LogScreen", parameters);
    }

    protected T ViewModel { get; }

    public Task OnStartAsync => Task.CompletedTask;

    public Task OnCreateAsync => Task.CompletedTask;

    public Task OnResumeAsync => Task.CompletedTask;

    public WilmaPreferenceFragment()
    {
        ViewModel = IoC.Resolve<T>();
    }
}
