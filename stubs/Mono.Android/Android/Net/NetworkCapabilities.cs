// Stand-in (Mono.Android): Android.Net.NetworkCapabilities of a Wi-Fi network.
namespace Android.Net
{
    public class NetworkCapabilities : Java.Lang.Object
    {
        public bool HasTransport(TransportType transportType) => transportType == TransportType.Wifi;
    }
}
