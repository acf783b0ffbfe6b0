using Android.App;
using Android.Content;
using Android.OS;
using AndroidX.AppCompat.App;
using AndroidX.LocalBroadcastManager.Content;
using ZalnoFen;
using ZalnoFen.Enumerations;
using lorvora.Droid.Interface;
using lorvora.Droid.Receivers;

namespace lorvora.Droid.Portal.Activities
{
    /// <summary>
    /// Launcher. Waits for the start-up token that IPCApplication fetches (the fetch runs outside
    /// production only), then opens the bookshelf, which a guest browses and signs in from.
    /// </summary>
    [Activity(Label = "@string/app_name", MainLauncher = true, NoHistory = true,
        Theme = "@style/Theme.AppCompat.Light.NoActionBar", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class SplashActivity : AppCompatActivity, ITokenReceived
    {
        private TokenStatusReceiver _tokenReceiver;
        private bool _navigated;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_splash_screen);

            _tokenReceiver = new TokenStatusReceiver(this);
            LocalBroadcastManager.GetInstance(this).RegisterReceiver(_tokenReceiver, new IntentFilter("com.dorvanor.ipchealth.token_event"));
            // The fetch may have ended before the receiver was registered.
            if (App.TokenFetch != SyncStatus.IN_PROGRESS || App.Environment == AppEnvironment.PRODUCTION)
            {
                Navigate();
            }
        }

        public void OnTokenReceived(APIResponseStatus status)
        {
            Navigate();
        }

        private void Navigate()
        {
            if (_navigated)
            {
                return;
            }
            _navigated = true;
            LocalBroadcastManager.GetInstance(this).UnregisterReceiver(_tokenReceiver);
            StartActivity(typeof(BookshelfActivity));
            Finish();
        }
    }
}
