/*
 * Builds the drawer view and fills its header from the session's selected role. One ListView shows
 * either the sections the role may open or the signed-in roles. A tap on the header name flips
 * _menuType and rebuilds the adapter through Update, and the view model's UserAccountsChanged
 * event also calls Update. Item clicks map the row position back through _sectionIds or _roles, so
 * each list must be rebuilt together with its adapter. The fragment passes itself to the carousel,
 * and OnAccountChanged hands the carousel's choice on to the activity.
 */
using Android.Views;
using Wilma.Core.ViewModels.Contracts;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.Models;
using static Wilma.Lib.V2.Constants.Enumerators;

namespace Wilma.Droid.Fragments.Navigation;

/// <summary>
/// The drawer: a header with the selected role and the account carousel, and a menu that lists
/// either the sections the role may open or, after a tap on the header, every signed-in role to
/// switch to. Sections go to the activity's IMenuItemSelectedListener, roles to its
/// IAccountChangedListener.
/// </summary>
public class NavigationDrawerFragment : WilmaFragment<INavigationViewModel>, IAccountChangedListener
{
    /// <summary>
    /// Title is a localization key. A section with no features is always listed; otherwise any one
    /// visible feature is enough, so Messages shows when either Messages or MessageV2 is visible.
    /// </summary>
    private static readonly (int Id, string Title, Features[] Features)[] Sections =
    [
        (Resource.Id.mnuComingUp, "menu_coming_up", []),
        (Resource.Id.mnuMessageViewPager, "ToolbarTitleMessages", [Features.Messages, Features.MessageV2]),
        (Resource.Id.mnuNews, "ToolbarTitleNews", [Features.Announcements]),
        (Resource.Id.mnuSchedule, "menu_schedule", [Features.Schedule]),
        (Resource.Id.mnuReservations, "book_reservations", [Features.DaycareDiary]),
        (Resource.Id.mnuExam, "ToolbarTitleExams", [Features.UpcomingExams]),
        (Resource.Id.mnuGrades, "ToolbarTitleGroups", [Features.Courses]),
        (Resource.Id.mnuLessonNote, "ToolbarTitleObservations", [Features.Observations]),
        (Resource.Id.mnuSchoolList, "ToolbarTitleSchools", [Features.Schedule]),
        (Resource.Id.mnuAccount, "ToolbarTitleAccounts", []),
        (Resource.Id.mnuSettings, "menu_settings", []),
    ];

    private ProfilePictureCarousel _carousel;
    private TextView _headerName;
    private TextView _headerRole;
    private ListView _menuList;
    /// <summary>
    /// The drawer opens on the section list.
    /// </summary>
    private WilmaMenuType _menuType = WilmaMenuType.Activities;
    /// <summary>
    /// Ids of the rows shown in section mode, in adapter order, so a click position indexes
    /// straight into it.
    /// </summary>
    private List<int> _sectionIds = [];
    /// <summary>
    /// Roles shown in person mode, in adapter order, indexed by click position the same way.
    /// </summary>
    private List<UserModel> _roles = [];

    public override View? OnCreateView(LayoutInflater inflater, ViewGroup? container, Bundle? savedInstanceState)
    {
        var view = inflater.Inflate(Resource.Layout.NavigationDrawer, container, false);
        _headerName = view.FindViewById<TextView>(Resource.Id.NavigationHeaderName);
        _headerRole = view.FindViewById<TextView>(Resource.Id.NavigationHeaderRole);
        _menuList = view.FindViewById<ListView>(Resource.Id.NavigationMenu);
        _headerName.Click += (sender, e) => ToggleMenuType();
        _menuList.ItemClick += MenuItemClick;

        // The three containers are added in this order, giving the carousel its image slots.
        _carousel = new ProfilePictureCarousel(this, ViewModel) { Resources = Resources };
        _carousel.AddContainer(view.FindViewById<LinearLayout>(Resource.Id.AccountImage1));
        _carousel.AddContainer(view.FindViewById<LinearLayout>(Resource.Id.AccountImage2));
        _carousel.AddContainer(view.FindViewById<LinearLayout>(Resource.Id.AccountImage3));
        // Any change to the signed-in accounts rebuilds the list in whichever mode is current.
        ViewModel.UserAccountsChanged += (sender, e) => Update();
        return view;
    }

    /// <summary>
    /// Does nothing until OnCreateView has set the header views; with no selected role both texts
    /// are blanked. The carousel images are filled only after the awaited role list arrives.
    /// </summary>
    public async void InitHeader()
    {
        var user = ViewModel.SessionService.SelectedUserRole;
        if (_headerName == null) return;
        _headerName.Text = user?.Name ?? string.Empty;
        _headerRole.Text = user == null ? string.Empty : UserLevelHelper.GetUserLevelText(user.UserType);
        var roles = await ViewModel.SessionService.GetLastSelectedRoles();
        _carousel.InitAccountImages(roles);
    }

    public void Update()
    {
        // Before OnCreateView there is no list to fill.
        if (_menuList == null) return;
        if (_menuType == WilmaMenuType.Persons)
        {
            _roles = ViewModel.SessionService.GetSessions().ToList();
            _menuList.Adapter = new ArrayAdapter<string>(Activity, Android.Resource.Layout.SimpleListItem1,
                _roles.Select(r => $"{r.Name} ({UserLevelHelper.GetUserLevelText(r.UserType)})").ToList());
            return;
        }

        // With only Schedule visible, the list is Coming up, Schedule, School list, Accounts and
        // Settings, and _sectionIds holds their ids in that order.
        var visible = Sections.Where(s => s.Features.Length == 0 || s.Features.Any(ViewModel.IsFeatureVisible)).ToList();
        _sectionIds = visible.Select(s => s.Id).ToList();
        _menuList.Adapter = new ArrayAdapter<string>(Activity, Android.Resource.Layout.SimpleListItem1,
            visible.Select(s => LocalizationHelper.GetLocalizedText(s.Title)).ToList());
    }

    public void SelectAccount(UserModel user) => _carousel.SelectAccount(user);

    public void OnAccountChanged(UserModel selectedAccount) => (Activity as IAccountChangedListener)?.OnAccountChanged(selectedAccount);

    private void ToggleMenuType()
    {
        _menuType = _menuType == WilmaMenuType.Activities ? WilmaMenuType.Persons : WilmaMenuType.Activities;
        Update();
    }

    private void MenuItemClick(object sender, AdapterView.ItemClickEventArgs e)
    {
        if (_menuType == WilmaMenuType.Persons)
        {
            // Choosing a role returns the mode to sections before the carousel gets the role.
            _menuType = WilmaMenuType.Activities;
            SelectAccount(_roles[e.Position]);
            return;
        }
        (Activity as IMenuItemSelectedListener)?.OnMenuItemSelected(_sectionIds[e.Position]);
    }

    public static class UserLevelHelper
    {
        /// <summary>
        /// The enum member's name is the localization key, so Student looks up "Student".
        /// </summary>
        public static string GetUserLevelText(UserLevel userLevel) => LocalizationHelper.GetLocalizedText(userLevel.ToString());
    }
}
