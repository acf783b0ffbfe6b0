// Stand-in for Google Play services: the phone-number hint picker. The stand-in device has no phone number to offer,
// so the picker closes at once with "no hints available", as Play services does then.
using Android.App;
using Android.OS;

namespace Android.Gms.Auth.Api.Credentials
{
    public sealed class HintPickerActivity : Activity
    {
        /// <summary>CredentialsApi.ACTIVITY_RESULT_NO_HINTS_AVAILABLE.</summary>
        const int NoHintsAvailable = 1002;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetResult((Result)NoHintsAvailable);
            Finish();
        }
    }
}
