// Stand-in (Mono.Android): Java.Util.Concurrent.RejectedExecutionException.
namespace Java.Util.Concurrent
{
    /// <summary>
    /// Derives from Exception, where Java's derives from RuntimeException.
    /// </summary>
    public class RejectedExecutionException : Java.Lang.Exception
    {
    }
}
