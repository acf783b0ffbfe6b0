// Stand-in (Mono.Android): Android.Net.ConnectivityType.
namespace Android.Net
{
    /// <summary>
    /// Only Mobile and Wifi here; Mono.Android's enum also has Ethernet, Bluetooth and more.
    /// </summary>
    public enum ConnectivityType
    {
        Mobile = 0,
        Wifi = 1,
    }
}
