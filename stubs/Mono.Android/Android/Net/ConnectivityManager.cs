// Stand-in (Mono.Android): Android.Net.ConnectivityManager; the stand-in device is on Wi-Fi unless the device turns the network off.
using Android.StandIn;

namespace Android.Net
{
    public class ConnectivityManager : Java.Lang.Object
    {
        public const string ConnectivityAction = "android.net.conn.CONNECTIVITY_CHANGE";

        public NetworkInfo ActiveNetworkInfo => Host.NetworkConnected ? new NetworkInfo() : null;

        public Network ActiveNetwork => Host.NetworkConnected ? new Network() : null;

        public NetworkCapabilities GetNetworkCapabilities(Network network)
        {
            return network == null ? null : new NetworkCapabilities();
        }
    }
}
