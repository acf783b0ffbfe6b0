// Stand-in (Mono.Android): Java.Util.Concurrent.Executors.
namespace Java.Util.Concurrent
{
    public class Executors : Java.Lang.Object
    {
        public static IExecutorService NewFixedThreadPool(int nThreads)
        {
            // Unlike Java, nThreads below one isn't rejected.
            return new ThreadPoolExecutor(nThreads);
        }
    }
}
