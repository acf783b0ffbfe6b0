using Android.App;
using Android.OS;
using AndroidX.AppCompat.App;
using lorvora.Droid.Portal.Fragments.MobileNumberVerification;

namespace lorvora.Droid.Portal.Activities
{
    /// <summary>
    /// Hosts the confirmation of the registered mobile number in content_frame: MobileNumberConfirmation
    /// for the encrypted user id it is started with (extra "encrypteduserid"), then OTPVerification,
    /// which ends the screen with an Ok result for its caller once the code is confirmed.
    /// </summary>
    [Activity(Label = "MobileNumberVerificationActivity", Theme = "@style/Theme.AppCompat.Light.NoActionBar", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class MobileNumberVerificationActivity : AppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_mobile_number_verification);
            if (savedInstanceState == null)
            {
                var fragment = new MobileNumberConfirmation();
                var arguments = new Bundle();
                arguments.PutString("encrypteduserid", Intent.GetStringExtra("encrypteduserid"));
                fragment.Arguments = arguments;
                SupportFragmentManager.BeginTransaction().Replace(Resource.Id.content_frame, fragment).Commit();
            }
        }
    }
}
