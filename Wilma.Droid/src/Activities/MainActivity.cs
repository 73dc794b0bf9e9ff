/*
 * Hosts the app's main screen: a navigation drawer plus one content fragment that is swapped in by
 * string name. OnCreate builds the layout and drawer, and OnCreateAsyncFunc parses an optional
 * notification payload from the launching intent. OnResumeAsyncFunc first runs the one-time
 * InitializeApp (push token, secure-storage repair and migration, sessions, initial role). It then
 * either opens the add-account activity, the account page, the notification target, or the
 * coming-up page with a satisfaction survey. The field _lastFragmentTitleSelected is shared by
 * SelectMainFragment, back handling, menu preparation and saved state, and drawer callbacks route
 * every page change through SelectMainFragment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MigrationHelpers;
using System.Net.Mail;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.CoordinatorLayout.Widget;
using AndroidX.Core.View;
using AndroidX.DrawerLayout.Widget;
using AndroidX.Fragment.App;
using Android.Gms.Extensions;
using Com.Wootric.Androidsdk;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Storage;
using Newtonsoft.Json;
using Wilma.Core.Helpers;
using Wilma.Core.ViewModels.Contracts;
using Wilma.Droid.Fragments;
using Wilma.Droid.Fragments.FrontPage;
using Wilma.Droid.Fragments.Message;
using Wilma.Droid.Fragments.Message.V2;
using Wilma.Droid.Fragments.Navigation;
using Wilma.Droid.Services;
using static Wilma.Lib.V2.Constants.Enumerators;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.Models;
using Wilma.Utils.Crashlytics.Analytics;
using Wilma.Utils.Crashlytics.Crashes;
using Crashes = Wilma.Utils.Crashlytics.Crashes.Crashes;

namespace Wilma.Droid.Activities
{
    /// <summary>
    /// Launcher activity; it also receives drawer menu clicks and account switches through the two
    /// listener interfaces.
    /// </summary>
    [Activity(Label = "@string/ApplicationName", MainLauncher = true)]
    public class MainActivity : WilmaActivity<IMainViewModel>, IMenuItemSelectedListener, IAccountChangedListener
    {
        /// <summary>
        /// Name of the current content fragment, used both as its fragment tag and as its
        /// back-stack entry name. Null or empty means no content fragment has been added yet, which
        /// makes SelectMainFragment add without animation.
        /// </summary>
        private string _lastFragmentTitleSelected = "";

        /// <summary>
        /// Kept across calls; after recreation it is looked up from the fragment manager instead of
        /// being created again.
        /// </summary>
        private NavigationDrawerFragment mNavigationDrawerFragment;
        private View mMainView;
        private ProgressBar _progressBar;
        /// <summary>
        /// Set by OnCreateAsyncFunc from the intent extra, consumed by HandleNotification, which
        /// sets it back to null.
        /// </summary>
        private WilmaNotificationData mNotificationData;
        /// <summary>
        /// Stays null on tablets, so ShowWootricSurvey returns early there.
        /// </summary>
        private Wootric _wootric;
        private DrawerLayout _drawerLayout;

        protected override void OnSaveInstanceState(Bundle outState)
        {
            // Saved so that after recreation IsContentReady and SelectMainFragment's same-name
            // check can find the restored fragment by tag.
            outState.PutString("_lastFragmentTitleSelected", _lastFragmentTitleSelected);

            base.OnSaveInstanceState(outState);
        }

        protected override void OnCreate(Bundle? savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            AppCompatDelegate.DefaultNightMode = AppCompatDelegate.DefaultNightMode;

            //App Center
            Wilma.Utils.Crashlytics.AppCenterInitializer.InitWithCrashAndAnalytics("YOUR_APP_CENTER_SECRET");

            //Sentry
            Wilma.Utils.Crashlytics.SentryCrashInitializer.Init("YOUR_SENTRY_DSN", false, true, false, 0.1);

            InitializeWootricSurvey();

            SetContentView(Resource.Layout.ActivityMainLayout);

            InitToolbar(Resource.Id.toolbar, true, true);

            // Null on a fresh start, which the string checks elsewhere treat as empty.
            _lastFragmentTitleSelected = savedInstanceState?.GetString("_lastFragmentTitleSelected");
            mMainView = FindViewById<CoordinatorLayout>(Resource.Id.MainView);
            _drawerLayout = FindViewById<DrawerLayout>(Resource.Id.drawerLayout);
            // Looked up inside the main view, so if either is missing it stays null and the
            // visibility toggles in OnResumeAsyncFunc are skipped.
            _progressBar = mMainView?.FindViewById<ProgressBar>(Resource.Id.ProgressBar);

            // The drawer must exist before OnResumeAsyncFunc refreshes its header and
            // HandleNotification selects an account through it.
            SetupNavigationDrawer();

            // Registers this activity as the window-insets listener of the drawer layout.
            ViewCompat.SetOnApplyWindowInsetsListener(_drawerLayout, this);
        }

        protected override async Task OnCreateAsyncFunc(Bundle? savedInstanceState)
        {
            await base.OnCreateAsyncFunc(savedInstanceState);

            // The extra holds the notification as a JSON string.
            var notification = Intent?.GetStringExtra("notification");

            if (!string.IsNullOrEmpty(notification))
            {
                try
                {
                    // A malformed payload leaves the field null, so OnResumeAsyncFunc takes its
                    // normal path instead of HandleNotification.
                    mNotificationData = JsonConvert.DeserializeObject<WilmaNotificationData>(notification);
                }
                catch
                {
                    mNotificationData = null;
                }
            }
        }

        /// <summary>
        /// One-time startup guarded by the static WilmaApp.IsInitialized flag. The flag is set only
        /// after every step succeeds, so an exception caught below leaves it false and the next
        /// resume tries again.
        /// </summary>
        private async Task InitializeApp()
        {
            if (IsFinishing || IsDestroyed)
            {
                return;
            }

            try
            {
                if (WilmaApp.IsInitialized)
                {
                    return;
                }

                var stopwatch = System.Diagnostics.Stopwatch.StartNew();

                try
                {
                    // A missing push token is only requested, and the returned value is not used
                    // here. Failures are logged and do not stop startup.
                    var isPushNotificationTokenStored = await ViewModel.IsPushNotificationTokenStored();
                    if (isPushNotificationTokenStored == false)
                    {
                        await Firebase.Messaging.FirebaseMessaging.Instance.GetToken();
                    }
                }
                catch (Exception e)
                {
                    Crashes.TrackError(e);
                }

                // Runs before the migration and session setup below, because both read the same
                // secure-storage key.
                await WorkaroundForCorruptSecureStorage();

                // Only without a signed-in account are legacy accounts migrated, sessions
                // initialised and, when online, accounts set up against the server.
                if (ViewModel.HasSignedInUserAccount() == false)
                {
                    await TryMigrateLegacySecureStorage();

                    await ViewModel.InitializeSessionsAsync();

                    if (ConnectivityHelper.Instance.IsConnected)
                    {
                        await ViewModel.SetUpUserAccounts();
                    }
                }
                
                // Chooses a starting role when sessions exist but none is selected yet.
                if (ViewModel.SessionService.SelectedUserRole == null)
                {
                    await ViewModel.SessionService.TrySetInitialRoleAsync();
                }

                // With an empty name, GetFragment falls back to ComingUpFragment and
                // SelectMainFragment stores "ComingUpFragment" as the name. On a fresh start the
                // last name is null, so the same-name check does not stop this call.
                SelectMainFragment(string.Empty);

                WilmaApp.IsInitialized = true;
                Analytics.TrackEvent("InitializeApp", new Dictionary<string, string>()
                {
                    { "Duration", Analytics.ToNaturalLanguageDuration(stopwatch.Elapsed) ?? "" },
                    { "WilmaUrl", ViewModel.SessionService?.SelectedServer?.WilmaUrl },
                    { "InitialRole", $"{ViewModel.SessionService?.SelectedUserRole?.UserType}" }
                });
                stopwatch = null;
            }
            catch (Exception e)
            {
                // The current fragment name and finishing state are attached so the report shows
                // where startup stopped.
                Crashes.TrackError(e, new Dictionary<string, string>()
                {
                    { "e", e.Message },
                    { "IsFinishing", $"{IsFinishing}" },
                    { "ContentFragment", _lastFragmentTitleSelected },
                    { "location", "InitializeApp" }
                });
            }
        }

        /// <summary>
        /// Reads the account key only to see whether reading throws; the value is discarded. If it
        /// throws, the whole Essentials shared-preferences file is cleared and the read is retried,
        /// and the outcome is recorded as an analytics event. Nothing is rethrown.
        /// </summary>
        private static async Task WorkaroundForCorruptSecureStorage()
        {
            try
            {
                /*
                 With MAUI Essentials 8.0.1 attempting to read keys from SecureStorage causes a crash:
                 Java.Security.UnrecoverableKeyException: 'Failed to obtain information about private/public key pair.'

                 See: https://github.com/xamarin/Essentials/issues/2600
                */

                var _ = await SecureStorage.GetAsync("UserAccountStorageKey");
            }
            catch(Exception e)
            {
                Crashes.TrackError(e, new Dictionary<string, string>()
                {
                    { "location", "WorkaroundForCorruptSecureStorage" },
                    { "message", e.Message }
                });

                /*
                 Instead, what we have to do is manually clear all preference data. This removes the encrypted flag so
                 the storage can be used normally.
                */

                try
                {
                    // Preferences file name is the package name plus a fixed suffix, opened in
                    // private mode.
                    var id = Microsoft.Maui.ApplicationModel.AppInfo.Current.PackageName + ".microsoft.maui.essentials.preferences";

                    var mode = FileCreationMode.Private;
                    var prefs = Android.App.Application.Context.GetSharedPreferences(id, mode);
                    // Null-conditional chain, so a missing editor skips the clear; Commit writes
                    // synchronously before the retry.
                    prefs?.Edit()?.Clear()?.Commit();

                    // If this retry throws again, the status below is reported as broken and
                    // startup continues.
                    await SecureStorage.GetAsync("UserAccountStorageKey");

                    Analytics.TrackEvent("WorkaroundForCorruptSecureStorage", new Dictionary<string, string>()
                    {
                        { "status", "fixed" }
                    });
                }
                catch (Exception ex)
                {
                    Analytics.TrackEvent("WorkaroundForCorruptSecureStorage", new Dictionary<string, string>()
                    {
                        { "status", "broken" }
                    });
                }
            }
        }
        
        /// <summary>
        /// .NET 8 Fix to migrate to new Maui Secure Storage
        /// </summary>
        private static async Task TryMigrateLegacySecureStorage()
        {
            try
            {
                // The value is removed from the old store only once it is written to the new one,
                // so a failed write keeps the stored accounts for the next start; an empty value
                // leaves both stores untouched.
                var value = await LegacySecureStorage.GetAsync("UserAccountStorageKey");
                if (string.IsNullOrEmpty(value))
                {
                    return;
                }

                await SecureStorage.SetAsync("UserAccountStorageKey", value);
                LegacySecureStorage.Remove("UserAccountStorageKey");
            }
            catch(Exception e)
            {
                // Errors are only logged, so InitializeApp goes on to session initialisation with
                // whatever the new store holds.
                Crashes.TrackError(e);
            }
        }

        /// <summary>
        /// Acts only on API 33 and above. There it asks for the post-notifications permission with
        /// request code 0 when notifications are disabled and the system says no rationale should
        /// be shown. Exceptions are printed and rethrown, so in OnResumeAsyncFunc they reach that
        /// method's catch.
        /// </summary>
        private void CheckPostNotificationPermission()
        {
            try
            {
                if (Build.VERSION.SdkInt < BuildVersionCodes.Tiramisu) return;
                var manager = (NotificationManager)GetSystemService(NotificationService);
                if (manager == null) return;

                var enabled = true;
                if (Build.VERSION.SdkInt >= BuildVersionCodes.N)
                {
                    enabled = manager.AreNotificationsEnabled();
                }
                if (enabled) return;
                if (Build.VERSION.SdkInt < BuildVersionCodes.M) return;
                
                if (ShouldShowRequestPermissionRationale(Android.Manifest.Permission.PostNotifications) == false)
                {
                    RequestPermissions([Android.Manifest.Permission.PostNotifications], 0);
                }
            }
            catch (Exception e)
            { 
                Console.WriteLine(e);
                throw;
            }
        }

        /// <summary>
        /// The menu is kept only for the pages listed in FragmentShowMenu, and cleared for all
        /// others.
        /// </summary>
        public override bool OnPrepareOptionsMenu(IMenu menu)
        {
            // If Current Fragment is not supposed to show menu then clear Menu
            if (FragmentShowMenu() == false)
                menu.Clear();
            return base.OnPrepareOptionsMenu(menu);
        }

        protected override async Task OnStartAsyncFunc()
        {
            await base.OnStartAsyncFunc();
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Forwards the resume to the MAUI platform layer, here with a null intent.
            Microsoft.Maui.ApplicationModel.Platform.OnResume(null);
        }

        /// <summary>
        /// Runs after the base resume logic. It awaits InitializeApp, then picks the page to show.
        /// methodName records the last step reached so a crash report names it. The progress bar is
        /// shown for the duration and hidden in finally.
        /// </summary>
        protected override async Task OnResumeAsyncFunc()
        {
            await base.OnResumeAsyncFunc();
            if (IsFinishing || IsDestroyed)
            {
                return;
            }

            await InitializeApp();

            var methodName = "OnResumeAsyncFunc";
            try
            {
                if (_progressBar != null)
                {
                    _progressBar.Visibility = ViewStates.Visible;
                }

                methodName = "SigningIn";

                // Covers a signed-in account that still has no role, for example when
                // InitializeApp returned early because the flag was already set.
                if (ViewModel.HasSignedInUserAccount() && ViewModel.SessionService.SelectedUserRole == null)
                {
                    await ViewModel.SessionService.TrySetInitialRoleAsync();
                }

                methodName = "SetupContentFragment";
                SetupContentFragment();

                methodName = "IsContentReady";
                // When the saved fragment already exists and accounts exist, only the permission
                // check runs, and the method returns before the branches below.
                if (IsContentReady() && ViewModel.SessionService.HasExistingUserAccounts)
                {
                    CheckPostNotificationPermission();
                    return;
                }

                // No account has been added yet, Open Add account
                if (!ViewModel.SessionService.HasExistingUserAccounts)
                {
                    methodName = "Navigate to UserAccountFragment";
                    // ClearTop with NewTask opens the add-account screen as the task's top
                    // activity.
                    var userAccountIntent = NavigatorHelper.NewIntent(this, mDeprecatedPersonObject, typeof(AddAccountActivity));
                    userAccountIntent.AddFlags(ActivityFlags.ClearTop | ActivityFlags.NewTask);
                    StartActivity(userAccountIntent);
                    return;
                }

                // No role has ever been signed into fragment
                if (!ViewModel.HasSignedInUserAccount() && ConnectivityHelper.Instance.IsConnected)
                {
                    methodName = "SelectMainFragment UserAccountFragment";
                    SelectMainFragment("UserAccountFragment");
                }
                else if (mNotificationData != null)
                {
                    methodName = "HandleNotification";
                    await HandleNotification();
                }
                else if (ViewModel.SessionService.SelectedServer?.LoginStatus == LoginStatus.LoggedIn
                         || !ConnectivityHelper.Instance.IsConnected)
                {
                    methodName = "OpenComingUpFragment";
                    CheckPostNotificationPermission();
                    SelectMainFragment("ComingUpFragment");
                    ShowWootricSurvey();
                }
                else
                {
                    methodName = "OpenUserAccountFragment";
                    SelectMainFragment("UserAccountFragment");
                }
            }
            catch (Exception e)
            {
                var serverObject = ViewModel.SessionService.SelectedServer;
                Crashes.TrackError(e, new Dictionary<string, string>()
                {
                    { "e", e.Message },
                    { "IsStateSaved", SupportFragmentManager?.IsStateSaved ?? false ? "true" : "false" },
                    { "WilmaUrl", serverObject == null ? "Unknown" : serverObject.WilmaUrl },
                    { "IsFinishing", $"{IsFinishing}" },
                    { "ContentFragment", _lastFragmentTitleSelected },
                    { "location", methodName }
                });
            }
            finally
            {
                // Runs even after a failure, so the drawer header and items always reflect the
                // current session.
                mNavigationDrawerFragment?.InitHeader();
                mNavigationDrawerFragment?.Update();
                if (_progressBar != null)
                {
                    _progressBar.Visibility = ViewStates.Gone;
                }
            }
        }

        /// <summary>
        /// Uses clear false, so nothing happens if the coming-up page is already shown.
        /// </summary>
        public void OpenMainPage()
        {
            SelectMainFragment("ComingUpFragment", false);
        }

        /// <summary>
        /// Tablets get no survey client.
        /// </summary>
        private void InitializeWootricSurvey()
        {
            if (IsTablet())
            {
                return;
            }
            // Wootric NW2.1 answer survey initialization
            // See: https://developers.wootric.com/surveys/installation/native/android/#netwars
            _wootric = Wootric.Init(this, "YOUR_WOOTRIC_ACCOUNT_TOKEN");
        }

        /// <summary>
        /// Counts only when accessibility is enabled and touch exploration is on; any exception
        /// yields false.
        /// </summary>
        public static bool IsTalkBackEnabled(Context context)
        {
            try
            {
                var manager = (Android.Views.Accessibility.AccessibilityManager)context.GetSystemService(Context.AccessibilityService);
                return manager != null && manager.IsEnabled && manager.IsTouchExplorationEnabled;
            }
            catch (Exception)
            {
                // Defensive catch
                return false;
            }
        }

        /// <summary>
        /// Shows the survey only on phones without touch exploration, with a survey client, a
        /// selected server and a role whose type is not None. Each guard returns silently.
        /// </summary>
        private void ShowWootricSurvey()
        {
            if (IsTalkBackEnabled(this))
            {
                return;
            }
            if (IsTablet())
            {
                return;
            }
            if (_wootric == null)
            {
                return;
            }
            if (ViewModel.SessionService.SelectedServer == null)
            {
                return;
            }
            if (ViewModel.SessionService.SelectedUserRole == null)
            {
                return;
            }
            if (ViewModel.SessionService.SelectedUserRole.UserType == UserLevel.None)
            {
                return;
            }

            try
            {
                // NW2.3 Using answer request brokers with Wootric,
                // Sets start date to 1st Jan 2023 as events are being answered to rapid-fire, and this is the start date we want to deposit the answers to
                _wootric.SetEndUserCreatedAt(new DateTimeOffset(new DateTime(2023, 1, 1)).ToUnixTimeSeconds());

                // Fallback to English if no matching language is found
                string sLanguage = LocalizationHelper.SelectedLanguage switch
                {
                    (int)Languages.fi => "fi",
                    (int)Languages.sv => "sv",
                    (int)Languages.en => "en",
                    _ => "en"                                                   // Fallback language
                };
                _wootric.SetLanguageCode(sLanguage);

                //NW 2.4 properties count as identifiers, life cycle is up to the end of the year, repeated every year.
                //See: https://developers.wootric.com/surveys/designer/#deleting-end-users

                // Client provided a random email address, so we don't have to collect emails from our end-users
                _wootric.SetEndUserEmail($"{Guid.NewGuid()}@{CleanUrlToHost(ViewModel.SessionService.SelectedServer.WilmaUrl)}");

                // The tenant property carries the full server URL, while the email above uses only
                // its host.
                _wootric.SetProperties(new Dictionary<string, string>()
                {
                    { "environment", "production" },
                    { "platform", "android" },
                    { "role", ViewModel.SessionService.SelectedUserRole.UserType.ToString() },
                    { "version", PlatformInfoHelper.VersionString },
                    { "tenant", ViewModel.SessionService.SelectedServer.WilmaUrl },
                });

                _wootric.Survey();
            }
            catch(Exception e)
            {
                Crashes.TrackError(e);
            }
        }

        private static bool IsTablet()
        {
            var deviceType = DeviceInfo.Idiom;
            return deviceType == DeviceIdiom.Tablet;
        }

        // 2.1.A Wootric NW2.1 to be updated to client data tenant URLs (RAW Host name)
        // Link: https://developers.wootric.com/surveys/designer/#filtering
        private string CleanUrlToHost(string url)
        {
            var uri = new UriBuilder(url);
            return uri.Host;
        }
        
        /// <summary>
        /// Looks up a stored role by the notification's user id and level. If the role is found, it
        /// is selected in the drawer, and then either a message opens or, for a message id of zero
        /// or less, the observation list opens. An unknown user opens nothing. The data is cleared
        /// afterwards so the next resume does not handle it again.
        /// </summary>
        private async Task HandleNotification()
        {
            // If user already exist, select that and open message page
            var existingUser = ViewModel.SessionService.GetExistingUserRole(mNotificationData.UserID, mNotificationData.UserLevel);
            if (existingUser != null)
            {
                mNavigationDrawerFragment.SelectAccount(existingUser);

                if (mNotificationData.MessageID > 0)
                {
                    try
                    {
                        // The feature check picks between the two message activities, which take
                        // their ids under different extra keys.
                        if (FeatureVisibilityHelper.IsFeatureVisible(ViewModel.SessionService.SelectedUserRole, Features.MessageV2))
                        {
                            NavigateToMessageActivityV2(mNotificationData.MessageID);
                        }
                        else
                        {
                            NavigateToMessageActivityV1(mNotificationData.MessageID);
                        }
                    }
                    catch (Exception e)
                    {
                        Crashes.TrackError(e);
                    }
                }
                else
                {
                    var mObservationIntent = WilmaActivity.NewIntent(this, existingUser, typeof(ObservationListActivity));
                    StartActivity(mObservationIntent);
                }
            }

            mNotificationData = null;
        }

        private void NavigateToMessageActivityV2(long messageId)
        {
            var bundle = new Bundle();
            // The newer message screen reads the id as a long under "threadid".
            bundle.PutLong("threadid", messageId);

            var intent = NavigatorHelper.NewIntent(this, typeof(Message.V2.MessageActivityV2));
            intent.PutExtras(bundle);
            StartActivity(intent);
        }

        private void NavigateToMessageActivityV1(long messageId)
        {
            var bundle = new Bundle();
            // The older screen reads it as an int under "itemid", so the id is narrowed here.
            bundle.PutInt("itemid", (int)messageId);

            var intent = NavigatorHelper.NewIntent(this, typeof(Message.V1.MessageActivity));
            intent.PutExtras(bundle);
            StartActivity(intent);
        }

        /// <summary>
        /// If the content container already holds a fragment, the method returns without changing
        /// it unless the stored name is empty. Otherwise the toolbar shows the person's name, when
        /// there is one, and the coming-up page is selected.
        /// </summary>
        private void SetupContentFragment()
        {
            if (SupportFragmentManager.FindFragmentById(Resource.Id.ContentFragment) != null)
            {
                if (string.IsNullOrEmpty(_lastFragmentTitleSelected))
                {
                    SelectMainFragment(_lastFragmentTitleSelected, false);
                }
                return;
            }

            var person = mDeprecatedPersonObject;
            if (person != null)
            {
                ToolbarText = person.Name;
            }

            SelectMainFragment("ComingUpFragment");
        }

        /// <summary>
        /// True only when a name is stored and a fragment with that tag is still attached.
        /// </summary>
        private bool IsContentReady()
        {
            if (string.IsNullOrWhiteSpace(_lastFragmentTitleSelected))
            {
                return false;
            }
            return SupportFragmentManager.FindFragmentByTag(_lastFragmentTitleSelected) != null;
        }

        /// <summary>
        /// Three-step lookup: the existing field, then the fragment manager (which restores the
        /// fragment after recreation), and only then a new fragment committed into its container.
        /// </summary>
        private void SetupNavigationDrawer()
        {
            if (mNavigationDrawerFragment != null)
            {
                return;
            }

            mNavigationDrawerFragment = SupportFragmentManager.FindFragmentById(Resource.Id.NavigationDrawerFragment) as NavigationDrawerFragment;

            if (mNavigationDrawerFragment != null)
            {
                return;
            }

            mNavigationDrawerFragment = new NavigationDrawerFragment();

            var ft = SupportFragmentManager.BeginTransaction();
            ft.Replace(Resource.Id.NavigationDrawerFragment, mNavigationDrawerFragment);
            ft.Commit();
        }

        /// <summary>
        /// On the account page with no stored accounts, back closes the activity. Otherwise the
        /// dispatcher handles back on API 33 and above, or the base method below that. The stored
        /// name is then taken from the fragment now in the container; its type name matches its
        /// tag, because every name in GetFragment equals its class name.
        /// </summary>
        public override void OnBackPressed()
        {
            var supportFragmentManager = SupportFragmentManager;
            if ((supportFragmentManager.FindFragmentById(Resource.Id.ContentFragment) is UserAccountFragment) && ViewModel.SessionService.HasExistingUserAccounts == false)
            {
                Finish();
                return;
            }
            
            if (OperatingSystem.IsAndroidVersionAtLeast(33))
            {
                base.OnBackPressedDispatcher.OnBackPressed();
            }
            else
            {
                base.OnBackPressed();
            }

            var lastFragment = supportFragmentManager.FindFragmentById(Resource.Id.ContentFragment) as IWilmaFragment;
            if (lastFragment != null)
            {
                _lastFragmentTitleSelected = lastFragment?.GetType().Name;
            }
            
            InvalidateMenu();
        }

        /// <summary>
        /// Closes the dialog that raised the click, if it is an AppCompat alert dialog.
        /// </summary>
        private void CancelClickHandler(object sender, DialogClickEventArgs e)
        {
            (sender as AndroidX.AppCompat.App.AlertDialog)?.Dismiss();
        }

        /// <summary>
        /// async void: exceptions here are not observed by the caller. ConfigureAwait(false) may
        /// resume off the UI thread, so the drawer header and fragment changes are posted to it.
        /// </summary>
        public async void OnAccountChanged(UserModel selectedAccount)
        {
            await ViewModel.RefreshRolePhotosFromCache().ConfigureAwait(false);
            await ViewModel.SessionService.SetSelectedUserAsync(selectedAccount).ConfigureAwait(false);

            // SelectMainFragment is called with clear true, so the same page is rebuilt for the
            // newly selected account instead of being skipped as a duplicate.
            RunOnUiThread(()=>
            {
                mNavigationDrawerFragment.InitHeader();
                SelectMainFragment(_lastFragmentTitleSelected, true);
                mNavigationDrawerFragment.Update();
            });
        }

        /// <summary>
        /// Maps drawer item ids to page names; unknown ids do nothing. Errors from the switch are
        /// logged, not rethrown.
        /// </summary>
        public void OnMenuItemSelected(int selectedResourceId)
        {
            try
            {
                switch (selectedResourceId)
                {
                    case Resource.Id.mnuComingUp:
                        SelectMainFragment("ComingUpFragment");
                        break;
                    case Resource.Id.mnuMessageViewPager:
                        // The message page depends on whether the MessageV2 feature is visible for
                        // the selected role.
                        SelectMainFragment(FeatureVisibilityHelper.IsFeatureVisible(ViewModel.SessionService.SelectedUserRole, Features.MessageV2) ? 
                            "MessageViewPagerFragmentV2": 
                            "MessageViewPagerFragment");
                        break;
                    case Resource.Id.mnuNews:
                        SelectMainFragment("NewsListFragment");
                        break;
                    case Resource.Id.mnuAccount:
                        SelectMainFragment("UserAccountFragment");
                        break;
                    case Resource.Id.mnuSchedule:
                        SelectMainFragment("ScheduleFragment");
                        break;
                    case Resource.Id.mnuReservations:
                        SelectMainFragment("ReservationsFragment");
                        break;
                    case Resource.Id.mnuSchoolList:
                        SelectMainFragment("SchoolListFragment");
                        break;
                    case Resource.Id.mnuExam:
                        SelectMainFragment("ExamPagerFragment");
                        break;
                    case Resource.Id.mnuGrades:
                        SelectMainFragment("GroupPagerFragment");
                        break;
                    case Resource.Id.mnuLessonNote:
                        SelectMainFragment("LessonNotePagerFragment");
                        break;
                    case Resource.Id.mnuSettings:
                        SelectMainFragment("SettingsFragment");
                        break;
                }
            }
            catch(Exception e)
            {
                Crashes.TrackError(e);
            }
        }

        /// <summary>
        /// True sets the gradient background and a transparent toolbar; false removes the
        /// background and restores the toolbar.
        /// </summary>
        private void toggleBackground(bool gradient)
        {
            if (gradient)
            {
                mMainView.SetBackgroundResource(Resource.Drawable.layout_gradient_2020);
                setToolbarTransparent(true);
            }
            else
            {
                mMainView.Background = null;
                setToolbarTransparent(false);
            }
        }

        /// <summary>
        /// Shows the named page, skipping it when state is saved, the manager is destroyed, or the
        /// name is unchanged and clear is false. The first page is added without animation; later
        /// pages replace it with animation. The previous name is pushed onto the back stack after
        /// popping any existing entry of that name inclusively.
        /// </summary>
        public void SelectMainFragment(string name, bool clear = false)
        {
            // Monkeys can spam tapping which has caused `cannot perform this action after onSaveInstanceState`
            if (SupportFragmentManager.IsStateSaved)
            {
                return;
            }

            if (SupportFragmentManager.IsDestroyed)
            {
                return;
            }

            // A null stored name never equals a string name, so the first call always passes this
            // check.
            if (name == _lastFragmentTitleSelected && clear == false)
            {
                return;
            }

            var firstInit = String.IsNullOrEmpty(_lastFragmentTitleSelected);

            // Built before the empty-name check, because an empty name is resolved from the
            // default fragment's type.
            var fragment = GetFragment(name) as AndroidX.Fragment.App.Fragment;

            if (string.IsNullOrEmpty(name))
            {
                name = fragment.GetType().Name;
            }

            var ft = SupportFragmentManager.BeginTransaction();
            if (firstInit) // Skip animation on first run
            {
                ft.Add(Resource.Id.ContentFragment, fragment, name);
            }
            else
            {
                ft.SetCustomAnimations(
                        Resource.Animation.anim_enter_left,
                        Resource.Animation.anim_exit_right
                    )
                    .Replace(Resource.Id.ContentFragment, fragment, name);

                if (!String.IsNullOrEmpty(_lastFragmentTitleSelected))
                {
                    // The flag 1 pops inclusively. For example, going from ComingUp to News leaves
                    // the stack as [ComingUp], and going to Schedule makes it [ComingUp, News].
                    // Returning from Schedule to ComingUp and then on to News pops back through
                    // the ComingUp entry and pushes it again, giving [ComingUp].
                    SupportFragmentManager.PopBackStackImmediate(_lastFragmentTitleSelected, 1);
                    ft.AddToBackStack(_lastFragmentTitleSelected);
                }
            }

            // Commit is asynchronous; the state-saved guard above keeps it from running after
            // state has been saved.
            ft.Commit();

            // Stored right away, before the commit executes, so later calls compare against the
            // new name.
            _lastFragmentTitleSelected = name;
            InvalidateMenu();
        }

        /// <summary>
        /// Creates a new instance on every call; empty or unknown ids give ComingUpFragment.
        /// </summary>
        private IWilmaFragment GetFragment(string id)
        {
            switch (id)
            {
                case "ComingUpFragment":
                    return new ComingUpFragment();
                case "MessageViewPagerFragment":
                    return new MessageViewPagerFragment();
                case "MessageViewPagerFragmentV2":
                    return new MessageViewPagerFragmentV2();
                case "NewsListFragment":
                    return new NewsListFragment();
                case "ScheduleFragment":
                    return new ScheduleFragment();
                case "ReservationsFragment":
                    return new ReservationsFragment();
                case "SchoolListFragment":
                    return new SchoolListFragment();
                case "ExamPagerFragment":
                    return new ExamPagerFragment();
                case "GroupPagerFragment":
                    return new GroupPagerFragment();
                case "SettingsFragment":
                    return new SettingsFragment();
                case "UserAccountFragment":
                    return new UserAccountFragment();
                case "LessonNotePagerFragment":
                    return new LessonNotePagerFragment();
                default:
                    return new ComingUpFragment();
            }
        }

        /// <summary>
        /// Pages listed here keep the options menu; OnPrepareOptionsMenu clears it for any other
        /// stored name.
        /// </summary>
        private bool FragmentShowMenu()
        {
            var showMenu = new string[]
            {
                "ComingUpFragment",
                "LessonNotePagerFragment",
                "MessageViewPagerFragment",
                "MessageViewPagerFragmentV2",
                "ScheduleFragment",
                "ReservationsFragment"
            };
            return showMenu.Contains(_lastFragmentTitleSelected);
        }

        private void ContentFragment_OnFragmentStart(object sender, WilmaFragmentStartedEventArgs e)
        {
            // Passes the event's V value as the gradient flag.
            toggleBackground(e.V);
        }
    }
}
