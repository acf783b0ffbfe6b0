// Stand-in (Mono.Android): Android.Webkit.WebChromeClient.
namespace Android.Webkit
{
    public class WebChromeClient : Java.Lang.Object
    {
    }
}
