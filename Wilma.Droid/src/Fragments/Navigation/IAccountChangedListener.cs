/*
 * Listener contract whose single method receives the selected account's UserModel.
 */
using Wilma.Lib.V2.Models;

namespace Wilma.Droid.Fragments.Navigation;

public interface IAccountChangedListener
{
    void OnAccountChanged(UserModel selectedAccount);
}
