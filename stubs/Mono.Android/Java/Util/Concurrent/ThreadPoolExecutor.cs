// Stand-in (Mono.Android): Java.Util.Concurrent.ThreadPoolExecutor, running tasks on at most n .NET threads.
using System.Collections.Generic;
using System.Threading;
using Java.Lang;

namespace Java.Util.Concurrent
{
    public class ThreadPoolExecutor : Java.Lang.Object, IExecutorService
    {
        readonly Queue<Task> queue = new Queue<Task>();
        readonly List<Thread> workers = new List<Thread>();
        readonly int size;

        public ThreadPoolExecutor(int size)
        {
            this.size = size;
        }

        public bool IsShutdown { get; private set; }

        public IFuture Submit(IRunnable task)
        {
            if (IsShutdown)
            {
                throw new RejectedExecutionException();
            }
            // A null task isn't rejected here, unlike Java's NullPointerException.
            var future = new Task(task);
            lock (queue)
            {
                queue.Enqueue(future);
                if (workers.Count < size)
                {
                    // Background threads don't keep the process alive, whereas Java's default pool
                    // threads are non-daemon and do.
                    var worker = new Thread(Work) { IsBackground = true };
                    workers.Add(worker);
                    worker.Start();
                }
                Monitor.Pulse(queue);
            }
            return future;
        }

        public IList<IRunnable> ShutdownNow()
        {
            // Unlike Java, which returns the queued FutureTask wrappers without cancelling them,
            // each drained task is cancelled and its own runnable is returned.
            var left = new List<IRunnable>();
            lock (queue)
            {
                IsShutdown = true;
                while (queue.Count > 0)
                {
                    var task = queue.Dequeue();
                    task.Cancel(true);
                    left.Add(task.Runnable);
                }
                foreach (var worker in workers)
                {
                    worker.Interrupt();
                }
                Monitor.PulseAll(queue);
            }
            return left;
        }

        void Work()
        {
            while (true)
            {
                Task task;
                lock (queue)
                {
                    while (queue.Count == 0 && !IsShutdown)
                    {
                        try
                        {
                            Monitor.Wait(queue);
                        }
                        catch (ThreadInterruptedException)
                        {
                            // ShutdownNow interrupts an idle worker too; it then finds the executor shut down.
                        }
                    }
                    if (queue.Count == 0)
                    {
                        return;
                    }
                    task = queue.Dequeue();
                }
                task.Execute();
            }
        }

        sealed class Task : Java.Lang.Object, IFuture
        {
            public Task(IRunnable runnable)
            {
                Runnable = runnable;
            }

            public IRunnable Runnable { get; }

            public bool IsDone { get; private set; }

            public bool IsCancelled { get; private set; }

            /// <summary>The worker thread while the task runs, which a cancel may interrupt.</summary>
            Thread running;

            public bool Cancel(bool mayInterruptIfRunning)
            {
                lock (this)
                {
                    if (IsDone)
                    {
                        return false;
                    }
                    IsCancelled = true;
                    IsDone = true;
                    if (mayInterruptIfRunning)
                    {
                        running?.Interrupt();
                    }
                    return true;
                }
            }

            public void Execute()
            {
                lock (this)
                {
                    if (IsCancelled)
                    {
                        return;
                    }
                    running = Thread.CurrentThread;
                }
                try
                {
                    // Unlike Java's FutureTask, an exception other than an interrupt isn't kept in
                    // the future; it escapes the worker thread.
                    Runnable.Run();
                }
                catch (ThreadInterruptedException)
                {
                }
                finally
                {
                    lock (this)
                    {
                        running = null;
                        IsDone = true;
                    }
                    try
                    {
                        // An interrupt that came as the task ended is not carried over to the worker's next wait.
                        Thread.Sleep(0);
                    }
                    catch (ThreadInterruptedException)
                    {
                    }
                }
            }
        }
    }
}
