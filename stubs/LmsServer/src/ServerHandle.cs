// A stand-in for the LMS backend: the handle a caller keeps for a running server.
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Hosting;

namespace LmsServer
{
    /// <summary>
    /// A running server: its base URL (no trailing slash), its state, and Stop.
    /// </summary>
    public class ServerHandle
    {
        private readonly WebApplication _app;

        internal ServerHandle(WebApplication app, ServerState state, string baseUrl)
        {
            _app = app;
            State = state;
            BaseUrl = baseUrl;
        }

        public string BaseUrl { get; }

        public ServerState State { get; }

        public void Stop()
        {
            _app.StopAsync().GetAwaiter().GetResult();
            _app.DisposeAsync().AsTask().GetAwaiter().GetResult();
        }

        public void WaitForShutdown()
        {
            _app.WaitForShutdown();
        }
    }
}
