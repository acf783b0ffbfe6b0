// Stand-in (Mono.Android): Android.Net.NetworkInfo, a connected Wi-Fi network.
namespace Android.Net
{
    public class NetworkInfo : Java.Lang.Object
    {
        public bool IsConnected => true;

        public ConnectivityType Type => ConnectivityType.Wifi;
    }
}
