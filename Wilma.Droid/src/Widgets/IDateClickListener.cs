/*
 * Date-click delegate plus a listener contract receiving dates and exposing an
 * IReservationsViewModel.
 */
using Wilma.Core.ViewModels.Contracts;

namespace Wilma.Droid.Widgets;

public delegate void DateClickedHandler(object sender, DateTime dateTime);

public interface IDateClickListener
{
    void DateClicked(DateTime date);
    IReservationsViewModel ViewModel { get; }
}
