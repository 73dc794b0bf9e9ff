/*
 * Declares an appointment-click delegate, four enrollment item kinds, and a fragment contract
 * exposing start, create and resume tasks plus a start event.
 */
namespace Wilma.Droid.Fragments;

public delegate void AppointmentClickedHandler(object sender, AppointmentClickedArgs e);

public enum AppointmentEnrollmentItemType
{
    Empty,
    DontParticipate,
    Cancel,
    Number
}

public interface IWilmaFragment
{
    Task OnStartAsync { get; }
    Task OnCreateAsync { get; }
    Task OnResumeAsync { get; }
    event EventHandler<WilmaFragmentStartedEventArgs> OnFragmentStart;
}
