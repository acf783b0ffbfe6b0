/*
 * Shows the signed-in user's mobile number and requests a verification code for it. When the view
 * is created, it sends the encrypted user id from the arguments through VerifyUserViewModel. A
 * successful answer fills in the shown number and keeps the returned user id and sender id.
 * Continue checks connectivity, then asks GenerateOTPViewModel for a "verification" code for that
 * user id. If no error comes back, it swaps in OTPVerification and hands both ids over in its
 * arguments. One VerifyUserCommand is created in Init and reused by the lookup and its callback,
 * so Init has to run first.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using ZalnoFen;
using ZalnoFen.Commands;
using ZalnoFen.Enumerations;
using ZalnoFen.ViewModel;

namespace lorvora.Droid.Portal.Fragments.MobileNumberVerification
{
    public class MobileNumberConfirmation : Fragment
    {
        public static EditText _mobileNumer;
        public static EditText _countryCode;
        Button continueButton;
        ImageView _closeButton;
        TextView _mobilenumberVerification;
        TextView _mobileNumber;
        /// <summary>
        /// Created in Init and filled by GetPhoneNumber; callbackUserVerify later writes the tenant
        /// id onto this same object.
        /// </summary>
        VerifyUserCommand _verifyUserCommand;
        /// <summary>
        /// Holds the data string from a successful lookup. It is sent as the userid of the code
        /// request and forwarded to OTPVerification under "userid".
        /// </summary>
        string _userId;
        View _mobilenumberView;
        /// <summary>
        /// Starts empty and is replaced only by a successful lookup, so OTPVerification receives ""
        /// under "SenderID" if the lookup never succeeded.
        /// </summary>
        string _senderID = "";
        string _encryptedUserId;
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // attachToRoot is false because the fragment manager adds the returned view to the
            // container itself.
            _mobilenumberView = inflater.Inflate(Resource.Layout.mobile_number_confirmation, container, false);
            return _mobilenumberView;
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            // A missing key yields an empty string, but Arguments itself must have been set by
            // whoever created the fragment, or this line throws.
            _encryptedUserId = Arguments.GetString("encrypteduserid", string.Empty);
            // Init has to come before GetPhoneNumber, because it finds _mobileNumber and creates
            // the _verifyUserCommand that the lookup fills.
            Init(view);
            // The lookup runs as soon as the view exists, so _userId and _senderID stay empty
            // until callbackUserVerify succeeds; pressing Continue before then sends an empty user
            // id, which the core refuses with an error that callbackgenerateotp shows.
            GetPhoneNumber();
            continueButton.Click += (a, c) =>
            {
                verifyUser();
            };
            _closeButton.Click += (a, c) => { Activity.Finish(); };
        }       

        private void GetPhoneNumber()
        {
            VerifyUserViewModel verifyUserViewModel = new VerifyUserViewModel();
            // The encrypted id goes into the phonenumber field, with type "userId" sent beside it.
            _verifyUserCommand.phonenumber = _encryptedUserId;
            _verifyUserCommand.type = "userId";
            _verifyUserCommand.forgotPassword = false;
            // Success details arrive on callbackListenerverifyOTP with separate name, sender,
            // phone and tenant arguments; the plain callbackListener only gets a status and a
            // message.
            _verifyUserCommand.callbackListenerverifyOTP = callbackUserVerify;
            // The core answers a number that is already confirmed (no tenant left to confirm it in) with a message.
            _verifyUserCommand.callbackListener = (status, data) => Toast.MakeText(Context, data, ToastLength.Short).Show();
            verifyUserViewModel.Execute(_verifyUserCommand);
        }

        private void callbackUserVerify(APIResponseStatus status, string data, string fullname, string senderid,
            string phone, string tenantId)
        {
            // Any status other than SUCCESS stores nothing, so the fields keep whatever they held
            // before.
            if (status == APIResponseStatus.SUCCESS)
            {
                _verifyUserCommand.tenantId = tenantId;
                _mobileNumber.Text = phone;
                
                _senderID = senderid;
                _userId = data;
            }
        }

        void verifyUser()
        {
            // A code is requested only when a connection is available; otherwise a network error
            // dialog is shown.
            if (Utils.Isconnected())
            {
                VerifyUser();
            }
            else
            {
                Utils.ShowDialog(Context, Resources.GetString(Resource.String.network_error), Resources.GetString(Resource.String.network_error_message),
                    Resources.GetString(Resource.String.alert_ok), false);
            }
        }

        void Init(View view)
        {
            _mobilenumberVerification = view.FindViewById<TextView>(Resource.Id.forgot_password_textview);
            _mobilenumberVerification.SetText(Resource.String.forget_mobilenumber);
            continueButton = view.FindViewById<Button>(Resource.Id.continue_button);
            _closeButton = view.FindViewById<ImageView>(Resource.Id.close_button);
            _mobileNumber = view.FindViewById<TextView>(Resource.Id.mobile_number);
            _verifyUserCommand = new VerifyUserCommand();
        }

        private void VerifyUser()
        {
            // The progress dialog opened here is closed in callbackgenerateotp before it checks
            // the status.
            Utils.ShowProgressDialog(Context, Resources.GetString(Resource.String.progress_validate));
            GenerateOTPViewModel generateOTPViewModel = new GenerateOTPViewModel();
            GenerateOtpCommand generateOtpCommand = new GenerateOtpCommand();
            generateOtpCommand.type = "verification";
            // Sends the _userId stored by callbackUserVerify, or null if no lookup has succeeded
            // yet.
            generateOtpCommand.userid = _userId;
            generateOtpCommand.callbackListener = callbackgenerateotp;
            generateOTPViewModel.Execute(generateOtpCommand);
        }

        void callbackgenerateotp(APIResponseStatus status, string data)
        {
            Utils.CancelProgressDialog();
            // Only ERROR and INTERNAL_ERROR count as failure; every other status moves on to the
            // code entry screen.
            if (status == APIResponseStatus.ERROR || status == APIResponseStatus.INTERNAL_ERROR)
            {
                Toast.MakeText(Context, data, ToastLength.Short).Show();
            }
            else
            {
                OTPVerification OTPVerification = new OTPVerification();
                Bundle _bundle = new Bundle();
                // These keys must match the ones OTPVerification.Init reads, "userid" and
                // "SenderID", or it gets empty strings.
                _bundle.PutString("userid", _userId);
                _bundle.PutString("SenderID", _senderID);
                OTPVerification.Arguments = _bundle;
                FragmentTransaction trans = Activity.SupportFragmentManager.BeginTransaction();
                trans.SetCustomAnimations(Resource.Animation.push_left, Resource.Animation.push_right);
                // Replace takes this fragment out of content_frame. No AddToBackStack call is
                // made, so Back does not return to this screen.
                trans.Replace(Resource.Id.content_frame, OTPVerification);
                trans.Commit();
            }
        }

    }
}
