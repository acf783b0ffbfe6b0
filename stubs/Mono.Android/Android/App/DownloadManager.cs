// Stand-in (Mono.Android): Android.App.DownloadManager (no downloads are queued through it here).
namespace Android.App
{
    public class DownloadManager : Java.Lang.Object
    {
        public int Remove(params long[] ids)
        {
            return 0;
        }
    }
}
