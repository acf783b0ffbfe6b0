// Stand-in (Mono.Android): Android.Views.InflateException.
namespace Android.Views
{
    /// <summary>
    /// Derives from Java.Lang.Exception; Android's derives from RuntimeException.
    /// </summary>
    public class InflateException : Java.Lang.Exception
    {
        public InflateException(string message)
            : base(message)
        {
        }
    }
}
