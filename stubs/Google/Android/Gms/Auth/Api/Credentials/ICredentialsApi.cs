// Stand-in for Google Play services (Android.Gms.Auth.Api.Credentials.ICredentialsApi): the credentials API.
using Android.App;
using Android.Gms.Common.Apis;

namespace Android.Gms.Auth.Api.Credentials
{
    public interface ICredentialsApi
    {
        /// <summary>The intent of the picker that offers the device's phone numbers for the hint request.</summary>
        PendingIntent GetHintPickerIntent(GoogleApiClient client, HintRequest request);
    }
}
