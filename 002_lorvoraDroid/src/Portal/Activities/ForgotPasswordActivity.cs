using Android.App;
using Android.OS;
using AndroidX.AppCompat.App;
using lorvora.Droid.Portal.Fragments.ForgotPassword;
using ZalnoFen.Model;

namespace lorvora.Droid.Portal.Activities
{
    /// <summary>
    /// Hosts the forgotten-password steps, opened from Login with the login type and tenant chosen
    /// there: MobileNumber, then OTP and Reset, each replacing the one before in container_body.
    /// Closing a step or finishing the reset ends the screen and returns to Login.
    /// </summary>
    [Activity(Label = "ForgotPasswordActivity", Theme = "@style/Theme.AppCompat.Light.NoActionBar", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class ForgotPasswordActivity : AppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_forgot_password);
            if (savedInstanceState == null)
            {
                LoginType loginType = (LoginType)Intent.GetIntExtra("loginType", (int)LoginType.institution);
                SupportFragmentManager.BeginTransaction().Replace(Resource.Id.container_body, MobileNumber.MobileNumberInint(loginType, Intent.GetStringExtra("tenantId"))).Commit();
            }
        }
    }
}
