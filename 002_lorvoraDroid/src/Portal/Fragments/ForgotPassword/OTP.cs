/*
 * Collects a six-character one-time code in six single-character fields and verifies it for the
 * user passed in by the previous step. The arguments supply the user id, full name, sender id and
 * tenant id. Typing fills the fields one at a time, with focus moved through ResetTextFiled, and
 * UpdateOtp, the IUpdateOtp entry point, fills all six at once. An OTPUpdateReceiver built with
 * this fragment listens for a local broadcast while the view exists. Continue or Done joins the
 * fields and sends the code to VerifyOTPViewModel, and a reply containing 'true' hands the code,
 * user id and tenant id to the Reset fragment.
 */
using System;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content;
using AndroidX.LocalBroadcastManager.Content;
using Android.OS;
using AndroidX.Fragment.App;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using lorvora.Droid.Receivers;
using ZalnoFen;
using ZalnoFen.ViewModel;
using ZalnoFen.Commands;
using ZalnoFen.Enumerations;
using lorvora.Droid.Interface;
using AndroidX.Core.Content;
using Android.Graphics;
using lorvora.Droid.Helpers.Compat;

namespace lorvora.Droid.Portal.Fragments.ForgotPassword
{
    public class OTP : Fragment, IUpdateTextField, IUpdateOtp
    {
        string _senderId = "";
        private TextView _optError;
        private TextView _profileTitle;
        private TextView _forgotPassword;
        private TextView _otpErrorLabel;
        private Button _continueButton;
        private ImageView _closeButton;
        public EditText _otpvalue1;
        public EditText _otpvalue2;
        public EditText _otpvalue3;
        public EditText _otpvalue4;
        public EditText _otpvalue5;
        public EditText _otpvalue6;
        private string _userId;
        /// <summary>
        /// Holds the code joined from the six fields at the last Continue; once it is verified, it
        /// is passed on to Reset.
        /// </summary>
        private string _finalOtp;
        private string _FullName;
        private string _tenantId;
        private OTPUpdateReceiver _receiveOtp;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
            Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.fragment_mobile_otp, container, false);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            // The receiver is created once per fragment instance and reused if the view is created
            // again. It is registered for each new view, and OnDestroyView unregisters it.
            if (_receiveOtp == null)
            {
                _receiveOtp = new OTPUpdateReceiver(this);
            }
            IntentFilter intentFilter = new IntentFilter();
            intentFilter.AddAction("com.dorvanor.ipchealth.otp_update_broadcast");
            LocalBroadcastManager.GetInstance(this.Context).RegisterReceiver(_receiveOtp, intentFilter);
            this.Init(view);
            this._continueButton.Click += (sender, e) =>
            {
                this.OtpContinueButton();
            };
            this._closeButton.Click += (e, sender) =>
            {
                this.Activity.Finish();
            };

        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();
            // Unregistered with the view it was registered for, so auto-fill stays on while the
            // app is in the background.
            LocalBroadcastManager.GetInstance(this.Context).UnregisterReceiver(this._receiveOtp);
        }

        /// <summary>
        /// Only the joined length is checked, not whether the characters are digits. For example,
        /// '1', '2', '3', '', '5', '6' joins to '12356', which is 5 characters long, so the error
        /// is shown instead of a request being sent.
        /// </summary>
        private void OtpContinueButton()
        {

            if (Utils.Isconnected())
            {
                _finalOtp = _otpvalue1.Text + _otpvalue2.Text + _otpvalue3.Text + _otpvalue4.Text + _otpvalue5.Text + _otpvalue6.Text;
                if (_finalOtp.Length == 6)
                {
                    otpVerification();
                }
                else
                {
                    ShowHideError(true, Resources.GetString(Resource.String.login_otp_error));

                }
            }
            else
            {
                Utils.ShowDialog(Context, Resources.GetString(Resource.String.alert_no_network_title),
                Resources.GetString(Resource.String.alert_no_network_desc), Resources.GetString(Resource.String.ok), false, true, true);
            }
        }

        /// <summary>
        /// Error state shows the message, tints all six field backgrounds with errorColor and
        /// clears focus from the last field. Mutate gives each field its own drawable state, so the
        /// tint stays on that field. Clearing the error makes the label Invisible, which keeps its
        /// layout space, and removes the tint.
        /// </summary>
        public void ShowHideError(bool iserror, string message = null)
        {
            if (iserror)
            {
                _otpErrorLabel.Visibility = ViewStates.Visible;
                _otpErrorLabel.Text = message;
                ColorFilterCompat.SetColorFilter(_otpvalue1.Background.Mutate(), new Color(ContextCompat.GetColor(this.Context, Resource.Color.errorColor)));
                ColorFilterCompat.SetColorFilter(_otpvalue2.Background.Mutate(), new Color(ContextCompat.GetColor(this.Context, Resource.Color.errorColor)));
                ColorFilterCompat.SetColorFilter(_otpvalue3.Background.Mutate(), new Color(ContextCompat.GetColor(this.Context, Resource.Color.errorColor)));
                ColorFilterCompat.SetColorFilter(_otpvalue4.Background.Mutate(), new Color(ContextCompat.GetColor(this.Context, Resource.Color.errorColor)));
                ColorFilterCompat.SetColorFilter(_otpvalue5.Background.Mutate(), new Color(ContextCompat.GetColor(this.Context, Resource.Color.errorColor)));
                ColorFilterCompat.SetColorFilter(_otpvalue6.Background.Mutate(), new Color(ContextCompat.GetColor(this.Context, Resource.Color.errorColor)));
                _otpvalue6.ClearFocus();
            }
            else
            {
                _otpErrorLabel.Visibility = ViewStates.Invisible;
                _otpvalue1.Background.Mutate().ClearColorFilter();
                _otpvalue2.Background.Mutate().ClearColorFilter();
                _otpvalue3.Background.Mutate().ClearColorFilter();
                _otpvalue4.Background.Mutate().ClearColorFilter();
                _otpvalue5.Background.Mutate().ClearColorFilter();
                _otpvalue6.Background.Mutate().ClearColorFilter();
            }
        }

        private void Init(View view)
        {
            // Auto-detection starts before the arguments are read. Missing argument keys read as
            // empty strings, so a missing tenant id is sent as an empty string by both the resend
            // and the verify requests.
            Utils.InitializeOTPAutoDetect();
            _userId = this.Arguments.GetString("userid", string.Empty);
            this._profileTitle = view.FindViewById<TextView>(Resource.Id.profile_title);
            this._closeButton = view.FindViewById<ImageView>(Resource.Id.btn_close);
            this._forgotPassword = view.FindViewById<TextView>(Resource.Id.txt_forgot_password);
            _forgotPassword.SetText(Resource.String.forgot_password);
            _FullName = this.Arguments.GetString("Fullname", string.Empty);
            _senderId = this.Arguments.GetString("SenderID", string.Empty);
            _tenantId = this.Arguments.GetString("TenantID", string.Empty);

            // The title is personalised only when a name was passed; otherwise the layout's own
            // text stays.
            if (!string.IsNullOrEmpty(_FullName))
            {
                _profileTitle.Text = _FullName + Resources.GetString(Resource.String.otp_profile_title);
            }
            // With no format arguments, String.Format only processes brace escapes, so the
            // resource text reaches the HTML helper otherwise unchanged.
            string str = String.Format(Resources.GetString(Resource.String.otp_error).ToString());
            this._otpErrorLabel = view.FindViewById<TextView>(Resource.Id.response_error);
            this._optError = view.FindViewById<TextView>(Resource.Id.btn_resend_otp);
            HtmlCompat.FromHtml(_optError, str);
            this._continueButton = view.FindViewById<Button>(Resource.Id.btn_continue);
            this._otpvalue1 = view.FindViewById<EditText>(Resource.Id.otpvalue1);
            this._otpvalue2 = view.FindViewById<EditText>(Resource.Id.otpvalue2);
            this._otpvalue3 = view.FindViewById<EditText>(Resource.Id.otpvalue3);
            this._otpvalue4 = view.FindViewById<EditText>(Resource.Id.otpvalue4);
            this._otpvalue5 = view.FindViewById<EditText>(Resource.Id.otpvalue5);
            this._otpvalue6 = view.FindViewById<EditText>(Resource.Id.otpvalue6);
            _otpvalue6.EditorAction += this.HandleEditorAction;

            // Each listener reports edits for its own field, and the resource-id switch in
            // ResetTextFiled matches these six fields.
            this._otpvalue1.AddTextChangedListener(new EditTextTextListner(_otpvalue1, this, true));
            this._otpvalue2.AddTextChangedListener(new EditTextTextListner(_otpvalue2, this, true));
            this._otpvalue3.AddTextChangedListener(new EditTextTextListner(_otpvalue3, this, true));
            this._otpvalue4.AddTextChangedListener(new EditTextTextListner(_otpvalue4, this, true));
            this._otpvalue5.AddTextChangedListener(new EditTextTextListner(_otpvalue5, this, true));
            this._otpvalue6.AddTextChangedListener(new EditTextTextListner(_otpvalue6, this, true));
            this._optError.Click += (sender, e) =>
            {
                if (Utils.Isconnected())
                {
                    GenerateOtp(_userId);
                    // The resend toast appears as soon as the request is sent, before
                    // callbackgenerateotp reports success or failure.
                    Toast.MakeText(Context, Resource.String.otp_resend_success, ToastLength.Short).Show();
                }
                else
                {
                    Utils.ShowDialog(Context, Resources.GetString(Resource.String.alert_no_network_title),
                    Resources.GetString(Resource.String.alert_no_network_desc), Resources.GetString(Resource.String.ok), false, true, true);
                }
            };
        }

        /// <summary>
        /// Sends the same 'registration' request type as the previous step, under the stored tenant
        /// id. On success, the callback restarts auto-detection for the new code.
        /// </summary>
        private void GenerateOtp(string userid)
        {
            GenerateOTPViewModel _generateOTPViewModel = new GenerateOTPViewModel();
            GenerateOtpCommand _generateOtpCommand = new GenerateOtpCommand();
            _generateOtpCommand.type = "registration";
            _userId = userid;
            _generateOtpCommand.tenantId = _tenantId;
            _generateOtpCommand.userid = _userId;
            _generateOtpCommand.callbackListener = callbackgenerateotp;
            _generateOTPViewModel.Execute(_generateOtpCommand);
        }

        private void callbackgenerateotp(APIResponseStatus status, string data)
        {
            if (status == APIResponseStatus.ERROR || status == APIResponseStatus.INTERNAL_ERROR)
            {
                Toast.MakeText(Context, data, ToastLength.Short).Show();
            }
            else
            {
                Utils.InitializeOTPAutoDetect();
            }
        }

        private void otpVerification()
        {
            Utils.ShowProgressDialog(Context, Resources.GetString(Resource.String.loading));
            OtpVerifyCommand _otpverificationCommand = new OtpVerifyCommand();
            VerifyOTPViewModel _verifyOTPViewModel = new VerifyOTPViewModel();
            _otpverificationCommand.otp = _finalOtp;
            _otpverificationCommand.tenantId = _tenantId;
            // The stored user id is passed through Utils.Decrytusername and the result is
            // converted with Convert.ToInt64. A null result becomes 0, and a non-numeric one
            // throws FormatException.
            _otpverificationCommand.userid = Convert.ToInt64(Utils.Decrytusername(_userId));
            _otpverificationCommand.callbackListener = callbackOtpverification;
            _verifyOTPViewModel.Execute(_otpverificationCommand);
        }
        /// <summary>
        /// The progress dialog closes first. A reply that is not an error and contains 'true'
        /// anywhere counts as verified, and Reset then replaces this fragment with the code, user
        /// id and tenant id. Any other reply turns the fields red with the mismatch message.
        /// </summary>
        private void callbackOtpverification(APIResponseStatus status, string data)
        {
            Utils.CancelProgressDialog();
            if (status == APIResponseStatus.ERROR || status == APIResponseStatus.INTERNAL_ERROR)
            {
                Toast.MakeText(Context, data, ToastLength.Short).Show();
            }
            else
            {
                if (data.Contains("true"))
                {
                    var Reset = new Reset();
                    var bundle = new Bundle();
                    bundle.PutString("otp", _finalOtp);
                    bundle.PutString("userid", _userId);
                    bundle.PutString("tenantid", _tenantId);
                    Reset.Arguments = bundle;
                    var transaction = this.Activity.SupportFragmentManager.BeginTransaction();
                    transaction.SetCustomAnimations(Resource.Animation.enter_from_down_login, Resource.Animation.exit_to_down_login);
                    transaction.Replace(Resource.Id.container_body, Reset);
                    transaction.Commit();
                }
                else
                {
                    ShowHideError(true, Resources.GetString(Resource.String.otp_error_message));
                }
            }
        }

        /// <summary>
        /// Attached only to the last field, so pressing Done there submits the same way as
        /// Continue.
        /// </summary>
        private void HandleEditorAction(object sender, TextView.EditorActionEventArgs e)
        {
            e.Handled = false;
            if (e.ActionId == Android.Views.InputMethods.ImeAction.Done)
            {
                OtpContinueButton();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Every edit clears the error tint first. The new text length is then passed to
        /// ChangeOtpFocus along with the field's neighbours; the first field has no previous one
        /// and the last has no next one, so null is passed for those.
        /// </summary>
        public void ResetTextFiled(int resourceid, string text)
        {

            this.ShowHideError(false, null);
            switch (resourceid)
            {
                case Resource.Id.otpvalue1:
                    Utils.ChangeOtpFocus(text.Length, null, this._otpvalue2);
                    break;
                case Resource.Id.otpvalue2:
                    Utils.ChangeOtpFocus(text.Length, this._otpvalue1, this._otpvalue3);
                    break;
                case Resource.Id.otpvalue3:
                    Utils.ChangeOtpFocus(text.Length, this._otpvalue2, this._otpvalue4);
                    break;
                case Resource.Id.otpvalue4:
                    Utils.ChangeOtpFocus(text.Length, this._otpvalue3, this._otpvalue5);
                    break;
                case Resource.Id.otpvalue5:
                    Utils.ChangeOtpFocus(text.Length, this._otpvalue4, this._otpvalue6);
                    break;
                case Resource.Id.otpvalue6:
                    Utils.ChangeOtpFocus(text.Length, this._otpvalue5, null);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Only a code of exactly six characters, with no timeout, is spread one character per
        /// field; '482917', for example, puts '4' in the first field and '7' in the last. Other
        /// lengths and timeouts show the parse-error toast. Each assignment fires that field's text
        /// watcher as an edit. Any exception, including one from a null code, is caught and
        /// dropped.
        /// </summary>
        public void UpdateOtp(string otp, bool timeout)
        {
            try
            {
                if (!timeout)
                {
                    if (otp.Length == 6)
                    {
                        this._otpvalue1.Text = otp[0].ToString();
                        this._otpvalue2.Text = otp[1].ToString();
                        this._otpvalue3.Text = otp[2].ToString();
                        this._otpvalue4.Text = otp[3].ToString();
                        this._otpvalue5.Text = otp[4].ToString();
                        this._otpvalue6.Text = otp[5].ToString();
                    }
                    else
                    {
                        Toast.MakeText(Context, Resource.String.parsingotp_error, ToastLength.Long).Show();
                    }
                }
                else
                {
                    Toast.MakeText(Context, Resource.String.parsingotp_error, ToastLength.Long).Show();
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
