// Stand-in for Google Play services: the credentials API behind Auth.CredentialsApi.
using System;
using Android.App;
using Android.Content;
using Android.Gms.Common.Apis;

namespace Android.Gms.Auth.Api.Credentials
{
    sealed class CredentialsApi : ICredentialsApi
    {
        public PendingIntent GetHintPickerIntent(GoogleApiClient client, HintRequest request)
        {
            if (!client.Apis.Contains(Auth.CREDENTIALS_API))
            {
                throw new InvalidOperationException("GoogleApiClient is not configured to use Auth.CREDENTIALS_API.");
            }
            return PendingIntent.GetActivity(client.Context, 0, new Intent(client.Context, typeof(HintPickerActivity)), PendingIntentFlags.OneShot);
        }
    }
}
