// Stand-in (Mono.Android): the main thread queue of the stand-in device; RunOnUiThread, View.Post and awaits on the main thread enqueue here.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace Android.StandIn
{
    /// <summary>The one main thread queue; the device drains it with <see cref="RunUntilIdle"/>.</summary>
    public static class MainQueue
    {
        static readonly object gate = new object();
        static readonly List<(long due, Action work)> items = new List<(long, Action)>();
        static readonly Stopwatch clock = Stopwatch.StartNew();
        static int pendingAsync;

        public static Thread MainThread { get; private set; }

        public static bool IsMainThread => MainThread == null || Thread.CurrentThread == MainThread;

        public static void Post(Action work, long delayMillis = 0)
        {
            lock (gate)
            {
                items.Add((clock.ElapsedMilliseconds + Math.Max(0, delayMillis), work));
                Monitor.PulseAll(gate);
            }
        }

        /// <summary>Runs at once on the main thread, else enqueues.</summary>
        public static void RunOrPost(Action work)
        {
            if (Thread.CurrentThread == MainThread)
            {
                work();
            }
            else
            {
                Post(work);
            }
        }

        /// <summary>Makes the calling thread the main thread, with a synchronization context that posts here.</summary>
        public static void Attach()
        {
            MainThread = Thread.CurrentThread;
            SynchronizationContext.SetSynchronizationContext(new MainContext());
        }

        /// <summary>Runs queued work until nothing is due and no async work started on the main thread is pending;
        /// waits for work posted back from other threads up to <paramref name="quietMillis"/> after the last item
        /// (delayed items further away than that are left).</summary>
        public static void RunUntilIdle(int quietMillis = 500, int maxMillis = 30000)
        {
            if (MainThread == null)
            {
                Attach();
            }
            long end = clock.ElapsedMilliseconds + maxMillis;
            long quietUntil = clock.ElapsedMilliseconds + quietMillis;
            while (clock.ElapsedMilliseconds < end)
            {
                Action next = null;
                lock (gate)
                {
                    long now = clock.ElapsedMilliseconds;
                    int at = -1;
                    for (int i = 0; i < items.Count; i++)
                    {
                        if (items[i].due <= now && (at < 0 || items[i].due < items[at].due))
                        {
                            at = i;
                        }
                    }
                    if (at >= 0)
                    {
                        next = items[at].work;
                        items.RemoveAt(at);
                    }
                    else
                    {
                        bool busy = Volatile.Read(ref pendingAsync) > 0;
                        if (!busy && now >= quietUntil)
                        {
                            return;
                        }
                        long wait = busy ? 50 : Math.Max(1, quietUntil - now);
                        foreach (var item in items)
                        {
                            wait = Math.Min(wait, Math.Max(1, item.due - now));
                        }
                        Monitor.Wait(gate, (int)wait);
                        continue;
                    }
                }
                next();
                quietUntil = clock.ElapsedMilliseconds + quietMillis;
            }
        }

        sealed class MainContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state)
            {
                MainQueue.Post(() => d(state));
            }

            public override void Send(SendOrPostCallback d, object state)
            {
                if (Thread.CurrentThread == MainThread)
                {
                    d(state);
                    return;
                }
                using (var done = new ManualResetEventSlim())
                {
                    MainQueue.Post(() => { try { d(state); } finally { done.Set(); } });
                    done.Wait();
                }
            }

            public override void OperationStarted()
            {
                Interlocked.Increment(ref pendingAsync);
            }

            public override void OperationCompleted()
            {
                Interlocked.Decrement(ref pendingAsync);
                lock (gate)
                {
                    Monitor.PulseAll(gate);
                }
            }

            public override SynchronizationContext CreateCopy()
            {
                return this;
            }
        }
    }
}
