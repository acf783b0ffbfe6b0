/*
 * Collects a six-digit verification code in six single-character boxes and confirms it. A local
 * broadcast receiver delivers an auto-detected code to UpdateOtp, which spreads it across the
 * boxes. Per-box text listeners call back into ResetTextFiled to move focus between neighbours.
 * Continue, or Done on the last box, joins the digits and, when there are exactly six, sends them
 * with the decoded numeric user id. A reply containing "true" sets an Ok result on the activity
 * and closes it. Tapping the error text clears the boxes and requests a new code for the same user
 * id.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using AndroidX.Fragment.App;
using AndroidX.LocalBroadcastManager.Content;
using lorvora.Droid.Helpers.Compat;
using lorvora.Droid.Interface;
using lorvora.Droid.Portal.Activities;
using lorvora.Droid.Receivers;
using ZalnoFen;
using ZalnoFen.Commands;
using ZalnoFen.Enumerations;
using ZalnoFen.ViewModel;
using Debug = System.Diagnostics.Debug;

namespace lorvora.Droid.Portal.Fragments.MobileNumberVerification
{
    /// <summary>
    /// IUpdateOtp is implemented by UpdateOtp, which the receiver calls, and IUpdateTextField by
    /// ResetTextFiled, which each box's listener calls.
    /// </summary>
    public class OTPVerification : Fragment, IUpdateOtp, IUpdateTextField
    {
        TextView _optError;
        TextView _profileTitle;
        TextView _forgotPassword;
        Button _continueButton;
        ImageView _closeButton;
        /// <summary>
        /// The six boxes are read in order 1 to 6 to build the code, and UpdateOtp writes character
        /// i of a detected code into box i+1.
        /// </summary>
        public EditText _otpvalue1;
        public EditText _otpvalue2;
        public EditText _otpvalue3;
        public EditText _otpvalue4;
        public EditText _otpvalue5;
        public EditText _otpvalue6;
        /// <summary>
        /// Kept exactly as received from the arguments. It is decoded only when verifying, but
        /// resend requests send it unchanged.
        /// </summary>
        string _userId;
        string _senderId = "";
        string _finalOtp;
        OTPUpdateReceiver _receiveOtp;
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.mobile_number_otp_verification, container, false);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            // The receiver is created only once, so re-creating the view reuses the same instance
            // that OnDestroyView unregistered.
            if (_receiveOtp == null)
            {
                _receiveOtp = new OTPUpdateReceiver(this);
            }

            var filter = new IntentFilter();
            // Only broadcasts carrying exactly this action string reach the receiver.
            filter.AddAction("com.dorvanor.ipchealth.otp_update_broadcast");
            // Registered on every OnViewCreated and unregistered in OnDestroyView, so a code that
            // arrives while the app is in the background still fills the boxes.
            LocalBroadcastManager.GetInstance(Context).RegisterReceiver(_receiveOtp, filter);
            // Init runs after registration, so a broadcast that arrives in between could reach
            // UpdateOtp before the boxes are found.
            Init(view);
            _continueButton.Click += (a, c) =>
            {
                OtpContinueButton();
            };

            _closeButton.Click += (a, c) => { Activity.Finish(); };

        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();
            // Unregistering here balances the registration in OnViewCreated, so each view lifetime
            // has one registration.
            LocalBroadcastManager.GetInstance(Context).UnregisterReceiver(_receiveOtp);
        }

        void OtpContinueButton()
        {
            if (Utils.Isconnected())
            {
                // Empty boxes shorten the joined string. For example, "1","2","","4","5","6" gives
                // "12456", which has length 5 and triggers the invalid_otp toast.
                _finalOtp = _otpvalue1.Text + _otpvalue2.Text + _otpvalue3.Text + _otpvalue4.Text +
                            _otpvalue5.Text + _otpvalue6.Text;
                // Only the total length is checked here; the characters themselves are not tested
                // for digits.
                if (_finalOtp.Length == 6)
                {
                    Utils.ShowProgressDialog(Context, Resources.GetString(Resource.String.progress_validate));
                    OtpVerifyCommand otpvalidateCommand = new OtpVerifyCommand();
                    VerifyOTPViewModel otpValidateViewModel = new VerifyOTPViewModel();
                    otpvalidateCommand.otp = _finalOtp;
                    // Decrytusername turns the stored id back into text, and Convert.ToInt64
                    // throws a FormatException if that text is not a whole number.
                    otpvalidateCommand.userid = Convert.ToInt64(Utils.Decrytusername(_userId));
                    otpvalidateCommand.type = "verification";
                    otpvalidateCommand.callbackListener = callbackOtpverification;
                    otpValidateViewModel.Execute(otpvalidateCommand);
                }
                else
                {
                    Toast.MakeText(Context, Resource.String.invalid_otp, ToastLength.Short).Show();
                }
            }
            else
            {
                Utils.ShowDialog(Context, Resources.GetString(Resource.String.network_error), Resources.GetString(Resource.String.network_error_message),
                    Resources.GetString(Resource.String.alert_ok), false);
            }
        }

        void Init(View view)
        {
            // Auto-detection starts here on every view creation and again after each successful
            // resend in callbackgenerateotp.
            Utils.InitializeOTPAutoDetect();
            _userId = Arguments.GetString("userid", string.Empty);
            _profileTitle = view.FindViewById<TextView>(Resource.Id.profile_title);
            _closeButton = view.FindViewById<ImageView>(Resource.Id.close_button);
            _forgotPassword = view.FindViewById<TextView>(Resource.Id.forgot_password_textview);
            _forgotPassword.SetText(Resource.String.forget_mobilenumber);
            _senderId = Arguments.GetString("SenderID", string.Empty);
            _senderId = Arguments.GetString("SenderID", string.Empty);
            string str = string.Format(Resources.GetString(Resource.String.forgot_password_line3).ToString());
            _optError = view.FindViewById<TextView>(Resource.Id.otp_error_textView);
            // _optError shows the forgot_password_line3 text through HtmlCompat; the same view
            // acts as the resend trigger below.
            HtmlCompat.FromHtml(_optError, str);
            _continueButton = view.FindViewById<Button>(Resource.Id.continue_button);
            _otpvalue1 = view.FindViewById<EditText>(Resource.Id.OtpValue1);
            _otpvalue2 = view.FindViewById<EditText>(Resource.Id.OtpValue2);
            _otpvalue3 = view.FindViewById<EditText>(Resource.Id.OtpValue3);
            _otpvalue4 = view.FindViewById<EditText>(Resource.Id.OtpValue4);
            _otpvalue5 = view.FindViewById<EditText>(Resource.Id.OtpValue5);
            _otpvalue6 = view.FindViewById<EditText>(Resource.Id.OtpValue6);
            // Only the last box reacts to the keyboard action, so Done submits from there.
            _otpvalue6.EditorAction += HandleEditorAction;
            // Each listener gets its own box and this fragment, which acts as the IUpdateTextField
            // whose ResetTextFiled moves focus.
            _otpvalue1.AddTextChangedListener(new EditTextTextListner(_otpvalue1, this));
            _otpvalue2.AddTextChangedListener(new EditTextTextListner(_otpvalue2, this));
            _otpvalue3.AddTextChangedListener(new EditTextTextListner(_otpvalue3, this));
            _otpvalue4.AddTextChangedListener(new EditTextTextListner(_otpvalue4, this));
            _otpvalue5.AddTextChangedListener(new EditTextTextListner(_otpvalue5, this));
            _otpvalue6.AddTextChangedListener(new EditTextTextListner(_otpvalue6, this));
            _optError.Click += (a, c) =>
            {
                if (Utils.Isconnected())
                {
                    GenerateOtp(_userId);
                    // The toast appears as soon as the request starts, before the server has
                    // answered.
                    Toast.MakeText(Context, Resource.String.otp_toast, ToastLength.Short).Show();
                }
                else
                {
                    Utils.ShowDialog(Context, Resources.GetString(Resource.String.network_error), Resources.GetString(Resource.String.network_error_message),
                        Resources.GetString(Resource.String.alert_ok), false);
                }
            };
        }

        void GenerateOtp(string userid)
        {
            if (Utils.Isconnected())
            {
                // Clearing the boxes also fires their text listeners, so focus moves as each one
                // empties.
                _otpvalue1.Text = string.Empty;
                _otpvalue2.Text = string.Empty;
                _otpvalue3.Text = string.Empty;
                _otpvalue4.Text = string.Empty;
                _otpvalue5.Text = string.Empty;
                _otpvalue6.Text = string.Empty;

                GenerateOtpCommand generateOtpCommand = new GenerateOtpCommand();
                GenerateOTPViewModel generateOTPViewModel = new GenerateOTPViewModel();
                generateOtpCommand.type = "verification";
                // Overwrites the stored id with the argument; the only shown caller passes _userId
                // itself.
                _userId = userid;
                generateOtpCommand.userid = _userId;
                generateOtpCommand.callbackListener = callbackgenerateotp;
                generateOTPViewModel.Execute(generateOtpCommand);
            }
            else
            {
                Utils.ShowDialog(Context, Resources.GetString(Resource.String.network_error), Resources.GetString(Resource.String.network_error_message),
                    Resources.GetString(Resource.String.alert_ok), false);
            }
        }
        
        void callbackgenerateotp(APIResponseStatus status, string data)
        {
            // Unlike verification, this request shows no progress dialog, so there is nothing to
            // cancel.
            if (status == APIResponseStatus.ERROR || status == APIResponseStatus.INTERNAL_ERROR)
            {
                Toast.MakeText(Context, data, ToastLength.Short).Show();
            }
            else
            {
                // Auto-detection is started again so the newly sent code can be picked up.
                Utils.InitializeOTPAutoDetect();
            }
        }

        void callbackOtpverification(APIResponseStatus status, string data)
        {
            Utils.CancelProgressDialog();
            // Only INTERNAL_ERROR shows the server text. Any other status, ERROR included, goes on
            // to the "true" check.
            if (status == APIResponseStatus.INTERNAL_ERROR)
            {
                Toast.MakeText(Context, data, ToastLength.Short).Show();
            }
            else
            {
                // Any reply whose text contains the substring "true" counts as verified;
                // everything else shows invalid_code.
                if (data.Contains("true"))
                {
                    Intent returnIntent = new Intent(Context, typeof(Activities.Login));
                    returnIntent.PutExtra("msg", "true");
                    // The Ok result with "msg" set to "true" goes back to whichever activity
                    // started this one, once Finish runs.
                    Activity.SetResult(Android.App.Result.Ok, returnIntent);
                    Activity.Finish();
                    return;
                }        
                Toast.MakeText(Context, Resource.String.invalid_code, ToastLength.Short).Show();
            }
        }
        /// <summary>
        /// Maps the changed box to its previous and next boxes, with null at both ends, and passes
        /// the new text length so ChangeOtpFocus can pick a direction.
        /// </summary>
        public void ResetTextFiled(int resourceid, string text)
        {
            switch (resourceid)
            {
                case Resource.Id.OtpValue1:
                    Utils.ChangeOtpFocus(text.Length, null, _otpvalue2);
                    break;
                case Resource.Id.OtpValue2:
                    Utils.ChangeOtpFocus(text.Length, _otpvalue1, _otpvalue3);
                    break;
                case Resource.Id.OtpValue3:
                    Utils.ChangeOtpFocus(text.Length, _otpvalue2, _otpvalue4);
                    break;
                case Resource.Id.OtpValue4:
                    Utils.ChangeOtpFocus(text.Length, _otpvalue3, _otpvalue5);
                    break;
                case Resource.Id.OtpValue5:
                    Utils.ChangeOtpFocus(text.Length, _otpvalue4, _otpvalue6);
                    break;
                case Resource.Id.OtpValue6:
                    Utils.ChangeOtpFocus(text.Length, _otpvalue5, null);
                    break;
            }
        }

        private void HandleEditorAction(object sender, TextView.EditorActionEventArgs e)
        {
            // Set to false first so that every action except Done keeps its default handling.
            e.Handled = false;

            if (e.ActionId == ImeAction.Done)
            {
                OtpContinueButton();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Fills the boxes only for a non-timeout code of exactly six characters, and shows
        /// invalid_otpsms otherwise. It does not submit the code. Any exception, for example from a
        /// null otp, is swallowed.
        /// </summary>
        public void UpdateOtp(string otp, bool timeout)
        {
            try
            {
                if (!timeout)
                {
                    if (otp.Length == 6)
                    {
                        _otpvalue1.Text = otp[0].ToString();
                        _otpvalue2.Text = otp[1].ToString();
                        _otpvalue3.Text = otp[2].ToString();
                        _otpvalue4.Text = otp[3].ToString();
                        _otpvalue5.Text = otp[4].ToString();
                        _otpvalue6.Text = otp[5].ToString();
                    }
                    else
                    {
                        Toast.MakeText(Context, Resource.String.invalid_otpsms, ToastLength.Long).Show();
                    }

                }
                else
                {
                    Toast.MakeText(Context, Resource.String.invalid_otpsms, ToastLength.Long).Show();
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
