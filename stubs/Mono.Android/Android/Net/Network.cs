// Stand-in (Mono.Android): Android.Net.Network.
namespace Android.Net
{
    public class Network : Java.Lang.Object
    {
    }
}
