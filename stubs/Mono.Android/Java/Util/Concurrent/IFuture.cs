// Stand-in (Mono.Android): Java.Util.Concurrent.IFuture.
namespace Java.Util.Concurrent
{
    public interface IFuture
    {
        bool IsDone { get; }

        bool Cancel(bool mayInterruptIfRunning);
    }
}
