// Stand-in (Mono.Android): Android.Webkit.SslErrorHandler.
namespace Android.Webkit
{
    public class SslErrorHandler : Java.Lang.Object
    {
        public void Cancel()
        {
        }
    }
}
