using Android.Widget;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.Net;
using static Wilma.Lib.V2.Constants.Enumerators;

namespace Wilma.Droid.Fragments;

public partial class UserAccountFragment
{
    /// <summary>
    /// A tapped account offers its actions: sign in again when it is not signed in, and removal.
    /// The choice comes back through Dialog_OnActionSelected for the remembered row.
    /// </summary>
    private void ListView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
    {
        _currentPosition = e.Position;
        var account = mAdapter.GetItem(e.Position);
        var actions = new List<AccountActionEntity>();
        if (account.LoginStatus != LoginStatus.Active)
        {
            actions.Add(new AccountActionEntity { Id = LoginEntityId, Name = LocalizationHelper.GetLocalizedText("login"), IconId = Resource.Drawable.ic_account_circle_black_24dp });
        }
        actions.Add(new AccountActionEntity { Id = LogoutEntityId, Name = LocalizationHelper.GetLocalizedText("RemoveRole"), IconId = Resource.Drawable.ic_person_black });

        var status = LocalizationHelper.GetLocalizedText(account.LoginStatus == LoginStatus.Active ? "account_status_active" : "account_status_not_signed_in");
        _dialog = new SelectAccountActionDialogFragment(Activity, actions, new ConnectionData { UserName = account.Username, ConnectionStatusDescription = status });
        _dialog.OnActionSelected += Dialog_OnActionSelected;
        _dialog.Show(ChildFragmentManager, nameof(SelectAccountActionDialogFragment));
    }
}
