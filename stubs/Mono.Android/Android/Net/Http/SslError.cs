// Stand-in (Mono.Android): Android.Net.Http.SslError.
namespace Android.Net.Http
{
    public class SslError : Java.Lang.Object
    {
    }
}
