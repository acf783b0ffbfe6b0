using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using Newtonsoft.Json;
using ZalnoFen;
using ZalnoFen.Commands;
using ZalnoFen.Enumerations;
using ZalnoFen.Model;
using ZalnoFen.offline;
using ZalnoFen.ViewModel;

namespace lorvora.Droid.Portal.Activities
{
    /// <summary>
    /// Sign-in with user name (or mobile number) and password through LoginViewModel. When the
    /// name belongs to several tenants, the tenant is picked from a list and the login runs again
    /// with it; a successful login opens the bookshelf, once the user's mobile number is confirmed
    /// (MobileNumberVerificationActivity, for a result). A personal account signs in to the
    /// personal tenant directly. "Forgot password" opens its own steps for the chosen kind.
    /// </summary>
    [Activity(Label = "Login", Theme = "@style/Theme.AppCompat.Light.NoActionBar", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustResize)]
    public class Login : AppCompatActivity
    {
        private const int ConfirmMobileNumberRequest = 1;
        private EditText _userName;
        private EditText _password;
        private Button _loginButton;
        private TextView _errorMessage;
        private CheckBox _personalAccount;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_login);
            _userName = FindViewById<EditText>(Resource.Id.edtUserName);
            _password = FindViewById<EditText>(Resource.Id.edtPassword);
            _loginButton = FindViewById<Button>(Resource.Id.btnLogin);
            _errorMessage = FindViewById<TextView>(Resource.Id.login_error);
            _personalAccount = FindViewById<CheckBox>(Resource.Id.chk_personal_account);
            // The accounts screen names the tenant to sign in to (and link).
            _loginButton.Click += (sender, e) => DoLogin(_personalAccount.Checked ? App.Personal_TenantId : Intent.GetStringExtra("tenantId"));
            FindViewById<TextView>(Resource.Id.txt_forgot_password).Click += (sender, e) =>
            {
                Intent intent = new Intent(this, typeof(ForgotPasswordActivity));
                intent.PutExtra("loginType", (int)GetLoginType());
                intent.PutExtra("tenantId", _personalAccount.Checked ? App.Personal_TenantId : null);
                StartActivity(intent);
            };
        }

        private LoginType GetLoginType()
        {
            return _personalAccount.Checked ? LoginType.personal : LoginType.institution;
        }

        private void DoLogin(string tenantId)
        {
            _errorMessage.Visibility = ViewStates.Gone;
            if (!Utils.Isconnected())
            {
                Utils.ShowDialog(this, GetString(Resource.String.network_error), GetString(Resource.String.network_error_message), GetString(Resource.String.alert_ok), false);
                return;
            }
            Utils.ShowProgressDialog(this, GetString(Resource.String.progress_validate));
            LoginCommand command = new LoginCommand();
            command.username = _userName.Text.Trim();
            command.password = _password.Text;
            command.tenantId = tenantId;
            command.loginType = GetLoginType();
            command.platformId = App.PlatformId;
            command.callbackListener = (status, data) => RunOnUiThread(() => OnLoginResult(status, data));
            // A further account signed in here is linked to the signed-in one; its answer ends the sign-in.
            command.callbackListenerToLinkUser = (status, data, primaryUserId, linkUserId, tocken) => LinkAccount(primaryUserId, linkUserId, tocken);
            new LoginViewModel().Execute(command);
        }

        private void LinkAccount(string primaryUserId, string linkUserId, Tocken tocken)
        {
            LinkUserCommand command = new LinkUserCommand(new LinkUserToken(tocken.JwtTocken)) { primaryUserId = primaryUserId, linkUserId = linkUserId };
            command.callbackListener = (status, data) => RunOnUiThread(() =>
            {
                if (status == APIResponseStatus.SUCCESS)
                {
                    // The linked account keeps its token on the device beside the signed-in one, which stays active.
                    DBService.GetDB().UpdateAccount(JsonConvert.DeserializeObject<UserInfo>(CommonUtils.GetInstance().GetUserInfo(tocken.JwtTocken)).Iss, tocken, (int)AccountLinkStatus.Linked);
                    DBService.GetDB().SetActiveAccount(DBService.GetDB().GetAccount(App.TenantID));
                }
                OnLoginResult(status, data);
            });
            new LinkingViewModel().Execute(command);
        }

        private void OnLoginResult(APIResponseStatus status, string data)
        {
            Utils.CancelProgressDialog();
            if (status == APIResponseStatus.SUCCESS && data == "MultipleTenantExist")
            {
                List<Tenant> tenants = DBService.GetDB().FetchAllTenants();
                Utils.ShowTenantDialog(this, tenants, position => DoLogin(tenants[position].TenantId));
            }
            else if (status == APIResponseStatus.SUCCESS)
            {
                Utils.HandlePreviousUserData(this);
                // The messaging token kept before sign-in is registered for the signed-in user.
                Utils.SynchFCMToken(this);
                // The login answer's userData tells whether the number is confirmed (a link's answer has none).
                UserData user = JsonConvert.DeserializeObject<LoginResponse>(data)?.UserData;
                if (user != null && !user.PhoneVerified)
                {
                    Intent confirm = new Intent(this, typeof(MobileNumberVerificationActivity));
                    confirm.PutExtra("encrypteduserid", user.Id);
                    StartActivityForResult(confirm, ConfirmMobileNumberRequest);
                    return;
                }
                OpenShelf();
            }
            else
            {
                _errorMessage.Text = string.IsNullOrEmpty(data) ? GetString(Resource.String.login_error) : data;
                _errorMessage.Visibility = ViewStates.Visible;
            }
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            if (requestCode == ConfirmMobileNumberRequest && resultCode == Result.Ok)
            {
                OpenShelf();
            }
        }

        private void OpenShelf()
        {
            // The signed-in shelf replaces every screen below it, a guest shelf included.
            Intent intent = new Intent(this, typeof(BookshelfActivity));
            intent.SetFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask);
            StartActivity(intent);
        }
    }
}
