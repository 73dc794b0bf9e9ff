/*
 * Shows a Material alert dialog that lists account actions for one user, with the user name and,
 * when present, a connection status description above the list. The constructor captures the
 * strings and builds the list adapter up front, and OnCreateDialog later inflates the layout and
 * binds them. Choices leave through the OnActionSelected event: a tapped row sends its entity Id,
 * while cancel and any dismissal send an empty string, so subscribers should treat empty as no
 * action.
 */
using AndroidX.Fragment.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Google.Android.Material.Dialog;
using Wilma.Droid.Adapters;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.Net;

namespace Wilma.Droid.Fragments
{
    public class SelectAccountActionDialogFragment : DialogFragment
    {
        private UserAccountActionAdapter? mAdapter;
        private ListView? _selectActionListView;
        private TextView? _name;
        private TextView? _statusDescription;
        private TextView? _statusLabel;
        /// <summary>
        /// These are copied from ConnectionData in the constructor so the dialog can be built later
        /// without keeping that object.
        /// </summary>
        private readonly string _username;
        private readonly string _connectionStatusDescription;

        public delegate void ActionSelectedHandler(object sender, string action);

        public event ActionSelectedHandler OnActionSelected;

        /// <summary>
        /// The adapter is built here, before any view exists, and OnCreateDialog attaches it once
        /// the layout is inflated.
        /// </summary>
        public SelectAccountActionDialogFragment(Context context, List<AccountActionEntity> accountActionEntities, ConnectionData connectionData)
        {
            _username = connectionData.UserName;
            _connectionStatusDescription = connectionData.ConnectionStatusDescription;
            mAdapter = new UserAccountActionAdapter(context, accountActionEntities);
        }

        public override void OnCreate(Bundle? savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override Dialog OnCreateDialog(Bundle? savedInstanceState)
        {
            AndroidX.AppCompat.App.AlertDialog.Builder builder = new MaterialAlertDialogBuilder(Activity);
            var dialogView = Activity.LayoutInflater.Inflate(Resource.Layout.item_userconnections_settings, null);
            _name = dialogView.FindViewById<TextView>(Resource.Id.name);
            _selectActionListView = dialogView.FindViewById<ListView>(Resource.Id.selectactionlist);
            _statusDescription = dialogView.FindViewById<TextView>(Resource.Id.currentstatusdescription);
            _statusLabel = dialogView.FindViewById<TextView>(Resource.Id.currentstatus_label);

            _name.Text = _username;
            // A null or empty description hides both the value and its label, so no empty status
            // row is shown.
            if (!string.IsNullOrEmpty(_connectionStatusDescription))
            {
                _statusDescription.Text = _connectionStatusDescription;
                _statusLabel.Text = LocalizationHelper.GetLocalizedText("CurrentStatusDescription");
            }
            else
            {
                _statusDescription.Visibility = ViewStates.Gone;
                _statusLabel.Visibility = ViewStates.Gone;
            }

            _selectActionListView.Adapter = mAdapter;
            _selectActionListView.ItemClick += ItemClick;

            builder.SetView(dialogView).SetNegativeButton(LocalizationHelper.GetLocalizedText("cancel"), CancelClickHandler);
            var dialog = builder.Create();
            // A tap outside cancels the dialog, and that dismissal also reaches OnDismiss and
            // raises the empty-string event.
            dialog.SetCanceledOnTouchOutside(true);
            return dialog;
        }

        public override void OnDismiss(IDialogInterface? dialog)
        {
            base.OnDismiss(dialog);
            if (OnActionSelected != null)
            {
                OnActionSelected(this, string.Empty);
            }
        }

        /// <summary>
        /// Sends the Id of the tapped entity and then dismisses. The dismissal runs OnDismiss, so
        /// subscribers also get an empty string right after the Id.
        /// </summary>
        private void ItemClick(object? sender, AdapterView.ItemClickEventArgs e)
        {
            var username = mAdapter.GetItem(e.Position);
            if (OnActionSelected != null)
            {
                OnActionSelected(this, username.Id);
            }
            Dismiss();
        }

        private void CancelClickHandler(object? sender, DialogClickEventArgs e)
        {
            if (OnActionSelected != null)
            {
                OnActionSelected(this, string.Empty);
            }
            Dismiss();
        }

        /// <summary>
        /// Detaches the item handler that was attached in OnCreateDialog, so the list view stops
        /// calling into this fragment.
        /// </summary>
        public override void OnDestroyView()
        {
            _selectActionListView.ItemClick -= ItemClick;
            base.OnDestroyView();
        }
    }

    /// <summary>
    /// Carries the user name and status description that the dialog constructor copies. A null or
    /// empty description hides the status row.
    /// </summary>
    public class ConnectionData
    {
        public string UserName { get; set; }
        public string ConnectionStatusDescription { get; set; }
    }
}
