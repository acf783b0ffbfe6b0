using Android.Content;
using Android.Net;
using Com.Facebook.Network.Connectionclass;
using lorvora.Droid.BandwidthConnectivity;

namespace lorvora.Droid.Helpers
{
    /// <summary>
    /// Whether the device is online on a connection good enough for content.
    /// </summary>
    public static class Connectivity
    {
        /// <summary>
        /// Connected, and the measured bandwidth (NetworkStatusMonitor) is not poor.
        /// </summary>
        public static bool IsConnectedFast(Context context)
        {
            var connectivityManager = (ConnectivityManager)context.GetSystemService(Context.ConnectivityService);
            var networkInfo = connectivityManager.ActiveNetworkInfo;
            return networkInfo != null && networkInfo.IsConnected && NetworkStatusMonitor.mConnectionClass != ConnectionQuality.Poor;
        }
    }
}
