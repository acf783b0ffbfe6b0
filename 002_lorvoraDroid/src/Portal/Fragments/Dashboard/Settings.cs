/*
 * Builds the More tab's list of eight rows and routes taps on them. ShowOptions makes a fresh
 * MySettingsAdapter on every resume, after an environment change and after a successful profile
 * save. OnProfileItemClicked sends a logout event to Logout and otherwise switches on the row
 * position. Those positions are the ROW_ constants, which must match the order of the option list.
 * Reports, notifications and accounts replace the shelf container, while login, profile update,
 * logout and environment change use their own screen, dialogs and view models.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using lorvora.Droid.Portal.Activities;
using lorvora.Droid.Portal.Adapters;
using ZalnoFen;
using ZalnoFen.Commands;
using ZalnoFen.Enumerations;
using ZalnoFen.offline;
using ZalnoFen.ViewModel;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace lorvora.Droid.Portal.Fragments.Dashboard
{
    /// <summary>
    /// The "More" tab: the profile card (or a log in row when nobody is signed in), the reports and
    /// notifications screens, the support chat, the linked accounts, the profile update, the environment choice and
    /// the app version. Reports and notifications open in the shelf's container under their own back stack tag.
    /// </summary>
    public class Settings : Fragment, IProfileItemClick
    {
        /// <summary>
        /// These constants are positions in the list built by ShowOptions. The version row at index
        /// 7 has no constant, so tapping it does nothing.
        /// </summary>
        private const int ROW_PROFILE = 0;
        private const int ROW_REPORTS = 1;
        private const int ROW_NOTIFICATIONS = 2;
        private const int ROW_CHAT = 3;
        private const int ROW_ACCOUNTS = 4;
        private const int ROW_UPDATE_PROFILE = 5;
        private const int ROW_ENVIRONMENT = 6;

        private RecyclerView _recyclerView;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.fragment_settings, container, false);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            _recyclerView = view.FindViewById<RecyclerView>(Resource.Id.settings_recycler);
            _recyclerView.SetLayoutManager(new LinearLayoutManager(Context));
        }

        /// <summary>
        /// Built on resume, so the first row follows a log in or log out made elsewhere.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            ShowOptions();
        }

        private void ShowOptions()
        {
            // The index order of this list is the row order the ROW_ constants depend on, so
            // adding or moving a row means renumbering them. The environment and version rows
            // append their current value after the label.
            var options = new List<string>
            {
                Resources.GetString(Resource.String.settings_login),
                Resources.GetString(Resource.String.settings_reports),
                Resources.GetString(Resource.String.settings_notifications),
                Resources.GetString(Resource.String.settings_chat),
                Resources.GetString(Resource.String.settings_accounts),
                Resources.GetString(Resource.String.settings_update_profile),
                Resources.GetString(Resource.String.settings_environment) + " " + App.Environment,
                Resources.GetString(Resource.String.settings_version) + " " + CommonUtils.GetInstance().AppVersionCode
            };
            _recyclerView.SetAdapter(new MySettingsAdapter(options, Activity, this));
        }

        public void OnProfileItemClicked(int position, int eventtype)
        {
            // A logout event is handled before the position is looked at, whichever row it came
            // from.
            if (eventtype == (int)Utils.SettingsItemClicked.LOGOUT)
            {
                Logout();
                return;
            }
            switch (position)
            {
                case ROW_PROFILE:
                    // The profile row opens Login only when nobody is signed in; when someone is
                    // signed in, the tap does nothing here.
                    if (!App.isLoggedIn)
                    {
                        StartActivity(new Intent(Activity, typeof(Login)));
                    }
                    break;
                case ROW_REPORTS:
                    OpenInShelf(new ReportParentFragment(), "Report");
                    break;
                case ROW_NOTIFICATIONS:
                    OpenInShelf(new NotificationsFragment(), "Notifications");
                    break;
                case ROW_CHAT:
                    Utils.ShowChat(Activity);
                    break;
                case ROW_ACCOUNTS:
                    OpenInShelf(new AccountsFragment(), "Accounts");
                    break;
                case ROW_UPDATE_PROFILE:
                    // Update profile is skipped when nobody is signed in, because the dialog reads
                    // the active account's token.
                    if (App.isLoggedIn)
                    {
                        UpdateProfile();
                    }
                    break;
                case ROW_ENVIRONMENT:
                    // The names are in the order of AppEnvironment's values, so a row's position is its value.
                    Utils.ShowEnviornmentDialog(Activity, Enum.GetNames(typeof(AppEnvironment)), environment =>
                    {
                        // CommonUtils then reloads the values for the chosen environment, and the
                        // list is rebuilt so the environment row shows the new name.
                        App.Environment = (AppEnvironment)environment;
                        CommonUtils.GetInstance().setEnviromentValues();
                        ShowOptions();
                    });
                    break;
            }
        }

        private void OpenInShelf(Fragment fragment, string tag)
        {
            // The tag is used as both the fragment tag and the back stack name, so Back returns to
            // the More tab.
            Activity.SupportFragmentManager.BeginTransaction()
                .Replace(Resource.Id.container, fragment, tag)
                .AddToBackStack(tag)
                .Commit();
        }

        /// <summary>
        /// The names go to the server through UpdateUserInfoViewModel, which stores the reply on the active account;
        /// the profile card then shows the stored first name.
        /// </summary>
        private void UpdateProfile()
        {
            View view = Activity.LayoutInflater.Inflate(Resource.Layout.dialog_update_profile, null);
            var firstName = view.FindViewById<EditText>(Resource.Id.edit_first_name);
            var lastName = view.FindViewById<EditText>(Resource.Id.edit_last_name);
            // The fields are prefilled from the active account's token, the same record whose
            // first name is read back after a successful save.
            var tocken = DBService.GetDB().GetActiveAccount().Tocken;
            firstName.Text = tocken.FirstName;
            lastName.Text = tocken.LastName;
            new AlertDialog.Builder(Activity)
                .SetTitle(Resources.GetString(Resource.String.settings_update_profile))
                .SetView(view)
                .SetNegativeButton(Resources.GetString(Resource.String.cancel), (sender, e) => { })
                .SetPositiveButton(Resources.GetString(Resource.String.settings_save), (sender, e) =>
                {
                    Utils.ShowProgressDialog(Activity, Resources.GetString(Resource.String.please_wait));
                    // The names are sent exactly as typed, empty ones included. The user and
                    // tenant ids come from App.
                    var command = new UpdateUserInfoCommand { firstname = firstName.Text, lastname = lastName.Text, userid = App.UserId, tenantId = App.TenantID };
                    // Activity?. drops the reply if the fragment has left its activity by the time
                    // it arrives.
                    command.callbackListener = (status, data) => Activity?.RunOnUiThread(() =>
                    {
                        Utils.CancelProgressDialog();
                        if (status != APIResponseStatus.SUCCESS)
                        {
                            Toast.MakeText(Context, data, ToastLength.Long).Show();
                            return;
                        }
                        // App.UserName is refreshed from the stored record, not from the text
                        // typed in the dialog.
                        App.UserName = DBService.GetDB().GetActiveAccount().Tocken.FirstName;
                        ShowOptions();
                    });
                    new UpdateUserInfoViewModel().Execute(command);
                })
                .Show();
        }

        /// <summary>
        /// LogOutViewModel signs out locally before it asks the server; on success the offline
        /// content goes too and the login screen replaces the shelf.
        /// </summary>
        private void Logout()
        {
            Utils.ShowProgressDialog(Activity, Resources.GetString(Resource.String.please_wait));
            NavigationCommand command = new NavigationCommand();
            command.callbackListener = (status, data) => Activity?.RunOnUiThread(() =>
            {
                Utils.CancelProgressDialog();
                // On failure only the server message is shown; the offline content and the current
                // screen stay.
                if (status != APIResponseStatus.SUCCESS)
                {
                    Toast.MakeText(Context, data, ToastLength.Long).Show();
                    return;
                }
                // Offline data is cleared before Login starts. Finish then closes the hosting
                // activity so that Back does not return to it.
                Utils.ClearOfflineDataOnLogout(Activity);
                StartActivity(new Intent(Activity, typeof(Login)));
                Activity.Finish();
            });
            new LogOutViewModel().Execute(command);
        }
    }
}
