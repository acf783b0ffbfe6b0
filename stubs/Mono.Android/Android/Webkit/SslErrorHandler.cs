// Stand-in (Mono.Android): Android.Webkit.SslErrorHandler.
namespace Android.Webkit
{
    public class SslErrorHandler : Java.Lang.Object
    {
        public bool Cancelled { get; private set; }

        public void Cancel()
        {
            Cancelled = true;
        }

        public void Proceed()
        {
        }
    }
}
