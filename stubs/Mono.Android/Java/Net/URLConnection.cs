// Stand-in (Mono.Android): Java.Net.URLConnection, fetching the URL over HTTP.
using System.IO;
using System.Net.Http;

namespace Java.Net
{
    public class URLConnection : Java.Lang.Object
    {
        static readonly HttpClient Client = new HttpClient();
        readonly string url;
        HttpResponseMessage response;

        internal URLConnection(string url)
        {
            this.url = url;
        }

        /// <summary>
        /// Stored only; unlike Java, it never affects fetching.
        /// </summary>
        public bool UseCaches { get; set; } = true;

        public void Connect()
        {
            if (response == null)
            {
                try
                {
                    response = Client.GetAsync(url, HttpCompletionOption.ResponseHeadersRead).GetAwaiter().GetResult();
                }
                catch (System.Exception e) when (e is HttpRequestException || e is System.Threading.Tasks.TaskCanceledException)
                {
                    // A failed or timed-out request is an IOException in Java (SocketTimeoutException is one).
                    throw new Java.IO.IOException(e.Message);
                }
            }
        }

        public Stream InputStream
        {
            get
            {
                Connect();
                // Error statuses return their body; Java's HTTP connection throws IOException.
                return response.Content.ReadAsStreamAsync().GetAwaiter().GetResult();
            }
        }
    }
}
