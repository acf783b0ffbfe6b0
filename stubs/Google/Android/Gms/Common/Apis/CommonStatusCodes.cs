// Stand-in for Google Play services (Android.Gms.Common.Apis.CommonStatusCodes): the status codes of a result.
namespace Android.Gms.Common.Apis
{
    public static class CommonStatusCodes
    {
        public const int Success = 0;
        public const int Timeout = 15;
    }
}
