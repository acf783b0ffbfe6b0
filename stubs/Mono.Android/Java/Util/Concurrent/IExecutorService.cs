// Stand-in (Mono.Android): Java.Util.Concurrent.IExecutorService.
using System.Collections.Generic;
using Java.Lang;

namespace Java.Util.Concurrent
{
    public interface IExecutorService
    {
        bool IsShutdown { get; }

        IFuture Submit(IRunnable task);

        IList<IRunnable> ShutdownNow();
    }
}
