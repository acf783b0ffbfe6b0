using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using Newtonsoft.Json.Linq;
using ZalnoFen;
using ZalnoFen.Cloud;
using ZalnoFen.Cloud.Model;

namespace lorvora.Droid.Portal.Fragments.ForgotPassword
{
    /// <summary>
    /// Last step of the forgotten-password flow: the new password, typed twice, is sent with the
    /// verified one-time code (arguments otp, userid, tenantid from the OTP step). On success the
    /// flow closes so the user logs in with the new password.
    /// </summary>
    public class Reset : Fragment
    {
        private EditText _newPassword;
        private EditText _confirmPassword;
        private TextView _error;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.fragment_reset, container, false);
            _newPassword = view.FindViewById<EditText>(Resource.Id.new_password);
            _confirmPassword = view.FindViewById<EditText>(Resource.Id.confirm_password);
            _error = view.FindViewById<TextView>(Resource.Id.reset_error);
            view.FindViewById<Button>(Resource.Id.btn_reset_password).Click += (sender, e) => Submit();
            return view;
        }

        private void Submit()
        {
            string password = _newPassword.Text;
            if (string.IsNullOrEmpty(password))
            {
                ShowError(Resources.GetString(Resource.String.reset_password_empty));
                return;
            }
            if (password != _confirmPassword.Text)
            {
                ShowError(Resources.GetString(Resource.String.reset_password_mismatch));
                return;
            }
            _error.Visibility = ViewStates.Gone;
            Utils.HideKeyboard(_newPassword);
            ResetPassword(password);
        }

        /// <summary>
        /// As in the OTP step, the call runs with the verify/reset token of the tenant, and the
        /// app's own token is put back afterwards.
        /// </summary>
        private async void ResetPassword(string password)
        {
            Utils.ShowProgressDialog(Activity, Resources.GetString(Resource.String.please_wait));
            JObject request = new JObject
            {
                ["otp"] = Arguments.GetString("otp"),
                ["password"] = password,
                ["confirmPassword"] = password,
                ["tenantId"] = CommonUtils.GetInstance().getProperTenantIdAndSetTocken(Arguments.GetString("tenantid"))
            };
            string userId = Utils.Decrytusername(Arguments.GetString("userid"));
            Response response = await CloudService.GetCloud().CreatePasswordAsync(request.ToString(), userId);
            CloudService.GetCloud().UpdateTocken(App.tocken);
            Utils.CancelProgressDialog();
            if (Activity == null)
            {
                return;
            }
            if (response.status == "error" || response.status == "internalError")
            {
                ShowError(Resources.GetString(Resource.String.error_msg_unable_to_reset));
                return;
            }
            Utils.ShowDialog(Activity, Resources.GetString(Resource.String.reset_password), Resources.GetString(Resource.String.reset_password_done), Resources.GetString(Resource.String.ok), true);
        }

        private void ShowError(string message)
        {
            _error.Text = message;
            _error.Visibility = ViewStates.Visible;
        }
    }
}
