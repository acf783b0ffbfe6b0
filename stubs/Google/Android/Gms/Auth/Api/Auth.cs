// Stand-in for Google Play services (Android.Gms.Auth.Api.Auth): the credentials API and its entry point.
using Android.Gms.Auth.Api.Credentials;

namespace Android.Gms.Auth.Api
{
    public static class Auth
    {
        public static readonly Common.Apis.Api CREDENTIALS_API = new Common.Apis.Api("Auth.CREDENTIALS_API");

        public static readonly ICredentialsApi CredentialsApi = new CredentialsApi();
    }
}
