using System;
using System.Threading.Tasks;
using Xunit;
using ZalnoFen.Enumerations;

namespace ZalnoFen.Tests.Jobs
{
    /// <summary>
    /// Waits for a view model's callback.
    /// </summary>
    public static class Call
    {
        public static readonly TimeSpan Timeout = TimeSpan.FromSeconds(30);

        public static (APIResponseStatus Status, string Data) Wait(Action<Action<APIResponseStatus, string>> start)
        {
            var done = new TaskCompletionSource<(APIResponseStatus, string)>(TaskCreationOptions.RunContinuationsAsynchronously);
            start((status, data) => done.TrySetResult((status, data)));
            Assert.True(done.Task.Wait(Timeout), "no callback");
            return done.Task.Result;
        }

        /// <summary>Asserts a SUCCESS callback, with its data as the message otherwise.</summary>
        public static void Ok((APIResponseStatus Status, string Data) result)
        {
            Assert.True(result.Status == APIResponseStatus.SUCCESS, result.Status + ": " + result.Data);
        }

        public static T Wait<T>(Action<Action<T>> start)
        {
            var done = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
            start(value => done.TrySetResult(value));
            Assert.True(done.Task.Wait(Timeout), "no callback");
            return done.Task.Result;
        }

        /// <summary>
        /// A loopback address where nothing listens: the backend as the app sees it while the
        /// network is down.
        /// </summary>
        public static string UnreachableBackend()
        {
            var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            int port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return "http://127.0.0.1:" + port;
        }

        /// <summary>Polls until the condition holds or the timeout passes.</summary>
        public static bool Until(Func<bool> condition)
        {
            DateTime end = DateTime.UtcNow + Timeout;
            while (!condition())
            {
                if (DateTime.UtcNow > end)
                {
                    return false;
                }
                System.Threading.Thread.Sleep(50);
            }
            return true;
        }
    }
}
