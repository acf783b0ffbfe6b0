/*
 * Checks the entry for a password reset before any network call and then runs the user lookup.
 * Personal logins need a phone number of exactly 10 characters, and institution logins need an
 * e-mail address or a username made only of letters and digits. A valid entry goes to
 * VerifyUserViewModel with two callbacks. CallbackTenantList may open a tenant picker whose choice
 * sends the same command again with a tenant id, and CallbackUserVerify handles the lookup result.
 * For personal users that result leads to an OTP request, and on success the OTP fragment replaces
 * this one with the user id, name, sender id and tenant id in its arguments.
 */
using System;
using AndroidX.Fragment.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Text;
using Android.Util;
using ZalnoFen.ViewModel;
using ZalnoFen.Commands;
using ZalnoFen.Enumerations;
using ZalnoFen.offline;
using ZalnoFen.Model;
using System.Linq;
using lorvora.Droid.Interface;
using lorvora.Droid.Helpers.Compat;
using lorvora.Droid.Helpers;
using Android.Content;
using AndroidX.LocalBroadcastManager.Content;

namespace lorvora.Droid.Portal.Fragments.ForgotPassword
{
    public class MobileNumber : Fragment, IUpdateTextField
    {
        /// <summary>
        /// _senderId, _userId and _fullName are filled only by requestOTP and read back in
        /// callbackgenerateotp to build the OTP fragment's arguments.
        /// </summary>
        string _senderId = "";
        public EditText _mobileNumber;
        private Button _continueButton;
        private ImageView _closeButton;
        private TextView _forgotPassword;
        private TextView _errorMessage;
        private TextView forgot_password_comment;
        private string _userId;
        private string _fullName;
        /// <summary>
        /// _isMobile is set to true only on the personal path once the number passes both checks,
        /// and nothing here sets it back to false. It selects the 91 prefix and the 'phone' type in
        /// doVerifyUser, and the error wording in CallbackUserVerify.
        /// </summary>
        private bool _isMobile;
        private TextView _forgotPasswordUser;
        private TextView _notifyingText;
        private View _b2cWrapper;
        private View _b2bWrapper;
        private View _resent;
        /// <summary>
        /// A new command is built by each verifyUser call. OnTenantSelected reuses the existing
        /// one, so the chosen tenant id is carried into the repeated request and then into the OTP
        /// step.
        /// </summary>
        VerifyUserCommand _verifyUserCommand;
        private LoginType loginType;
        private string tenantId;
        /// <summary>
        /// validUsername is written as a side effect: isValidEmail sets it to false and
        /// isValidUsername sets it to its result. doVerifyUser reads it to choose between
        /// 'username' and 'email' for institution logins.
        /// </summary>
        private bool validUsername;
        /// <summary>
        /// Stores the login type as its int value, together with the tenant id, in the arguments
        /// bundle, so OnCreate can read them back whenever the framework creates the fragment
        /// again.
        /// </summary>
        public static MobileNumber MobileNumberInint(LoginType loginType, string tenantId)
        {
            var fragment = new MobileNumber();
            var bundle = new Bundle();
            bundle.PutInt("loginType", (int)loginType);
            bundle.PutString("tenantId", tenantId);
            fragment.Arguments = bundle;
            return fragment;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // A missing loginType key reads as 0 and is cast to whichever LoginType member has
            // that value.
            this.loginType = (LoginType)this.Arguments.GetInt("loginType", 0);
            this.tenantId = this.Arguments.GetString("tenantId");
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
            Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.fragment_mobile, container, false);
            // The soft keyboard is forced to stay visible only when the inflated root view accepts
            // focus.
            if (view.RequestFocus())
            {
                Activity.Window.SetSoftInputMode(SoftInput.StateAlwaysVisible);
            }
            return view;

        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            Init(view);
            Utils.RequestPhoneNumberHint(this.Activity);
            // Continue and resend both call verifyUser, so a resend repeats validation and the
            // user lookup rather than only asking for a new code.
            _continueButton.Click += (sender, e) =>
               {
                   this.verifyUser();
               };
            _resent.Click += (sender, e) =>
            {
                this.verifyUser();
            };
            _closeButton.Click += (e,sender) =>
            {
                this.Activity.Finish();
            };
        }
        private void verifyUser()
        {
            // A fresh command for each attempt drops any tenant id left over from an earlier
            // tenant selection.
            _verifyUserCommand = new VerifyUserCommand();
            _verifyUserCommand.tenantId = null;
            if (Utils.Isconnected())
            {
                // Personal entries must match the platform phone pattern and be exactly 10
                // characters long after trimming. For example, '9876543210' passes, while '+1 555
                // 0100' has 11 characters and fails the length check.
                if (loginType == LoginType.personal)
                {
                    if (isValidMobile(_mobileNumber.Text.Trim()))
                    {
                        if (_mobileNumber.Text.Trim().Length == 10)
                        {
                            _isMobile = true;
                            doVerifyUser();
                        }
                        else
                        {
                            _errorMessage.Visibility = ViewStates.Visible;
                            _errorMessage.Text = Resources.GetString(Resource.String.error_msg_invalid_phone);
                            _mobileNumber.RequestFocus();
                        }
                    }
                    else
                    {
                        _errorMessage.Visibility = ViewStates.Visible;
                        _errorMessage.Text = Resources.GetString(Resource.String.error_msg_invalid_phone);
                        _mobileNumber.RequestFocus();
                    }
                }
                else
                {
                    // isValidEmail runs first, and because of short-circuiting isValidUsername
                    // runs only when it fails. As a result, validUsername ends up true only for an
                    // entry that is not an e-mail address but consists solely of letters and
                    // digits.
                    if (isValidEmail(_mobileNumber.Text.Trim()) || isValidUsername(_mobileNumber.Text.Trim()))
                    {
                        doVerifyUser();
                    }
                    else
                    {
                        _errorMessage.Text = Resources.GetString(Resource.String.login_error);
                        _errorMessage.Visibility = ViewStates.Visible;
                    }
                }

            }
            else
            {
                Utils.ShowDialog(Context, Resources.GetString(Resource.String.alert_no_network_title),
                Resources.GetString(Resource.String.alert_no_network_desc), Resources.GetString(Resource.String.ok), false, true, true);
            }
        }

        private bool isValidUsername(string userName)
        {
            // The entry is valid when no character falls outside letters and digits. 'jdoe42'
            // passes and 'j.doe' fails, and an empty string passes because it has no character
            // that could fail.
            bool valid = !userName.Any(ch => (!char.IsLetterOrDigit(ch)));
            this.validUsername = valid;
            return valid;
        }

        private void Init(View view)
        {
            this._mobileNumber = view.FindViewById<EditText>(Resource.Id.edt_mobileNumber);
            // Edits are reported back through ResetTextFiled, which hides the error label and
            // keeps focus in the field.
            this._mobileNumber.AddTextChangedListener(new EditTextTextListner(_mobileNumber, this, false));
            this._errorMessage = view.FindViewById<TextView>(Resource.Id.txt_errorMessage);
            this._mobileNumber.RequestFocus();
            this._mobileNumber.EditorAction += this.HandleEditorAction;
            this._continueButton = view.FindViewById<Button>(Resource.Id.btn_continue);
            this._closeButton = view.FindViewById<ImageView>(Resource.Id.btn_close);
            this._forgotPassword = view.FindViewById<TextView>(Resource.Id.txt_forgot_password);
            this._forgotPasswordUser = view.FindViewById<TextView>(Resource.Id.forgotpassword_user);
            this._notifyingText = view.FindViewById<TextView>(Resource.Id.notifying);
            this._b2cWrapper = view.FindViewById<View>(Resource.Id.mobile_wrapper);
            this._b2bWrapper = view.FindViewById<View>(Resource.Id.email_wrapper);
            this._resent = view.FindViewById<View>(Resource.Id.resent);
            this.forgot_password_comment = view.FindViewById<TextView>(Resource.Id.forgot_password_comment);
            this._forgotPassword.SetText(Resource.String.forgot_password);
            // Institution logins reuse the phone field for a username or e-mail address: the hint
            // and input type switch to plain text, a comment line is shown and the notifying text
            // is hidden.
            if (loginType == LoginType.institution)
            {
                this._forgotPasswordUser.SetText(Resource.String.forgot_password_user);
                this.forgot_password_comment.Visibility = ViewStates.Visible;
                this._mobileNumber.SetHint(Resource.String.username_login);
                this._notifyingText.Visibility = ViewStates.Gone;
                this._mobileNumber.InputType = InputTypes.ClassText;
            }
        }

        public void DisplayNumber(string message)
        {
            // Setting Text fires the registered text watcher just as a typed edit would.
            _mobileNumber.Text = message;
        }

        private void doVerifyUser()
        {
            // The dialog opened here is closed in CallbackTenantList, in CallbackUserVerify on an
            // error or an institution success, and otherwise in callbackgenerateotp once the OTP
            // request returns.
            Utils.ShowProgressDialog(Context, Resources.GetString(Resource.String.loading));
            VerifyUserViewModel _verifyUserViewModel = new VerifyUserViewModel();
            // A personal number such as '9876543210' is sent as '919876543210' with type 'phone'.
            // Any other entry is sent trimmed and unchanged with type 'email'.
            _verifyUserCommand.phonenumber = _isMobile ? "91" + _mobileNumber.Text.Trim() : _mobileNumber.Text.Trim(); //It's indispensable to mobile number field
            _verifyUserCommand.type = _isMobile ? "phone" : "email";
            //To identify the type by any means for B2B case
            if (loginType == LoginType.institution)
            {
                // Institution requests send the text without the prefix and take their type from
                // validUsername as it was left by validation.
                _verifyUserCommand.phonenumber = _mobileNumber.Text.Trim();
                _verifyUserCommand.type = this.validUsername ? "username" : "email";
            }
            _verifyUserCommand.DeviceType = DeviceType.android.ToString();
            _verifyUserCommand.forgotPassword = true;
            // Both callbacks are attached before Execute: callbackListener receives the
            // tenant-list reply and callbackListenerverifyOTP receives the user-lookup reply.
            _verifyUserCommand.callbackListener = CallbackTenantList;
            _verifyUserCommand.callbackListenerverifyOTP = CallbackUserVerify;
            _verifyUserViewModel.Execute(_verifyUserCommand);
        }

        /// <summary>
        /// On ERROR, institution users see a fixed reset message while personal users see the
        /// server text, and on INTERNAL_ERROR the text is only toasted. On success, the literal
        /// 'MultipleTenantExist' opens a picker over the locally stored tenants, and any other
        /// payload clears the command's tenant id.
        /// </summary>
        private void CallbackTenantList(APIResponseStatus status, string data)
        {
            Utils.CancelProgressDialog();
            if (status == APIResponseStatus.ERROR)
            {
                if (loginType == LoginType.institution)
                    this._errorMessage.SetText(Resource.String.error_msg_unable_to_reset);
                else
                {
                    this._errorMessage.Text = data;
                }
                this._errorMessage.Visibility = ViewStates.Visible;
            }
            else if (status == APIResponseStatus.INTERNAL_ERROR)
            {
                Toast.MakeText(Context, data, ToastLength.Short).Show();
            }
            else
            {

                if (data.Equals("MultipleTenantExist"))
                {
                    Utils.ShowTenantDialog(Context, DBService.GetDB().FetchAllTenants(), OnTenantSelected);
                }
                else
                    _verifyUserCommand.tenantId = null;
            }

        }

        /// <summary>
        /// On failure, 'NOT_FOUND' builds an inline message from a label, the trimmed entry and a
        /// suffix, such as label + ' 9876543210 ' + suffix, and any other failure is toasted. On
        /// success, the returned tenant id replaces the command's before the branch on login type.
        /// </summary>
        private void CallbackUserVerify(APIResponseStatus status, string data, string fullName, string senderId, string phone, string tenantId)
        {
            if (status == APIResponseStatus.ERROR || status == APIResponseStatus.INTERNAL_ERROR)
            {
                Utils.CancelProgressDialog();
                if (data == "NOT_FOUND")
                {
                    _errorMessage.Visibility = ViewStates.Visible;
                    _errorMessage.Text = _isMobile ? Resources.GetString(Resource.String.mobilenumber_errorMessage) : "E-mail";
                    _errorMessage.Text += " " + _mobileNumber.Text.Trim() + " " + Resources.GetString(Resource.String.forgot_user);
                    _mobileNumber.RequestFocus();
                }
                else
                {
                    Toast.MakeText(Context, data, ToastLength.Short).Show();
                }
            }
            else
            {
                _verifyUserCommand.tenantId = tenantId;
                // Personal users go straight on to an OTP request with the lookup data.
                // Institution users stay on this fragment, which hides the email wrapper and the
                // Continue button, shows the mobile wrapper and changes the heading text.
                if (loginType == LoginType.personal)
                    requestOTP(data, fullName, senderId, phone);
                else
                {
                    Utils.CancelProgressDialog();
                    this._b2bWrapper.Visibility = ViewStates.Gone;
                    this._b2cWrapper.Visibility = ViewStates.Visible;
                    this._continueButton.Visibility = ViewStates.Gone;
                    this._forgotPassword.SetText(Resource.String.forgot_password_text);
                }
            }
        }

        /// <summary>
        /// Saves the user id, name and sender id for callbackgenerateotp, then requests an OTP of
        /// type 'registration' for the verified user under the current tenant id. The progress
        /// dialog from doVerifyUser stays up until that callback runs.
        /// </summary>
        private void requestOTP(string data, string fullName, string senderId, string phone)
        {
            GenerateOtpCommand _generateOtpCommand = new GenerateOtpCommand();
            GenerateOTPViewModel _generateOTPViewModel = new GenerateOTPViewModel();
            _generateOtpCommand.type = "registration";
            _userId = data;
            _fullName = fullName;
            _senderId = senderId;
            _generateOtpCommand.tenantId = _verifyUserCommand.tenantId;
            _generateOtpCommand.userid = data;
            _generateOtpCommand.callbackListener = callbackgenerateotp;
            _generateOTPViewModel.Execute(_generateOtpCommand);
        }

        private void callbackgenerateotp(APIResponseStatus status, string data)
        {
            Utils.CancelProgressDialog();
            if (status == APIResponseStatus.ERROR || status == APIResponseStatus.INTERNAL_ERROR)
            {
                Toast.MakeText(Context, data, ToastLength.Short).Show();
            }
            else
            {
                // The OTP fragment replaces this one in container_body with the values saved by
                // requestOTP. The transaction is not added to the back stack.
                Utils.HideKeyboard(Context, _mobileNumber);
                var OTP = new OTP();
                var bundle = new Bundle();
                bundle.PutString("userid", _userId);
                bundle.PutString("Fullname", _fullName);
                bundle.PutString("SenderID", _senderId);
                bundle.PutString("TenantID", _verifyUserCommand.tenantId);
                OTP.Arguments = bundle;
                var transaction = this.Activity.SupportFragmentManager.BeginTransaction();
                transaction.SetCustomAnimations(Resource.Animation.enter_from_down_login, Resource.Animation.exit_to_down_login);
                transaction.Replace(Resource.Id.container_body, OTP);
                transaction.Commit();
            }
        }
        /// <summary>
        /// Only the IME Done action submits. Any other action stays unhandled, so the default
        /// behaviour continues.
        /// </summary>
        private void HandleEditorAction(object sender, TextView.EditorActionEventArgs e)
        {
            e.Handled = false;
            if (e.ActionId == Android.Views.InputMethods.ImeAction.Done)
            {
                this.verifyUser();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Every edit hides the error label and keeps focus in the field; both parameters are
        /// ignored.
        /// </summary>
        public void ResetTextFiled(int resourceid, string inputText = null)
        {
            _errorMessage.Visibility = ViewStates.Gone;
            _mobileNumber.RequestFocus();
        }

        private bool isValidEmail(string email)
        {

            // Matches the whole string against the platform e-mail pattern and always clears
            // validUsername, so a following username check starts from false.
            bool success = Patterns.EmailAddress.Matcher(email).Matches();
            this.validUsername = false;
            return success;
        }

        private bool isValidMobile(string phone)
        {
            return Patterns.Phone.Matcher(phone).Matches();
        }

        /// <summary>
        /// tenentPos indexes the stored tenant list, which is fetched again here rather than taken
        /// from the picker, so the position is read against the list as it stands now. The chosen
        /// tenant id is set on the existing command and the lookup is sent again.
        /// </summary>
        private void OnTenantSelected(int tenentPos)
        {
            Tenant tenant = DBService.GetDB().FetchAllTenants()[tenentPos];
            _verifyUserCommand.tenantId = tenant.TenantId;
            doVerifyUser();
        }
    }
}
