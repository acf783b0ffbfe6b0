// Stand-in for Google Play services (Android.Gms.Common.Apis.Statuses): the status of a result, carried in an intent.
using Android.OS;

namespace Android.Gms.Common.Apis
{
    public sealed class Statuses : Java.Lang.Object, IParcelable
    {
        public Statuses(int statusCode)
        {
            StatusCode = statusCode;
        }

        public int StatusCode { get; }
    }
}
