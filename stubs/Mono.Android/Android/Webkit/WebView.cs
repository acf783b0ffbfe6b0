// Stand-in (Mono.Android): Android.Webkit.WebView; keeps the last URL or data it loaded and its JavaScript interfaces,
// and tells its client the page finished (no page is fetched or shown).
using System.Collections.Generic;
using Android.Content;
using Android.StandIn;
using Android.Util;
using Android.Widget;

namespace Android.Webkit
{
    public class WebView : FrameLayout
    {
        WebViewClient client;

        public WebView(Context context)
            : base(context)
        {
        }

        public WebView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public WebSettings Settings { get; } = new WebSettings();

        public string Url { get; private set; }

        /// <summary>The data given to LoadData or LoadDataWithBaseURL, if that was the last load.</summary>
        public string Data { get; private set; }

        public Dictionary<string, Java.Lang.Object> JavascriptInterfaces { get; } = new Dictionary<string, Java.Lang.Object>();

        public static void SetWebContentsDebuggingEnabled(bool enabled)
        {
        }

        public void SetWebViewClient(WebViewClient client)
        {
            this.client = client;
        }

        /// <summary>
        /// The chrome client is dropped, so none of its callbacks ever runs.
        /// </summary>
        public void SetWebChromeClient(WebChromeClient client)
        {
        }

        public void AddJavascriptInterface(Java.Lang.Object @object, string name)
        {
            JavascriptInterfaces[name] = @object;
        }

        public void LoadUrl(string url)
        {
            Load(url, null);
        }

        public void LoadData(string data, string mimeType, string encoding)
        {
            Load("data:" + mimeType, data);
        }

        public void LoadDataWithBaseURL(string baseUrl, string data, string mimeType, string encoding, string historyUrl)
        {
            Load(baseUrl ?? "about:blank", data);
        }

        void Load(string url, string data)
        {
            Url = url;
            Data = data;
            // OnPageFinished is the only callback, skipped if a later load changed Url; Android
            // also calls OnPageStarted and can report errors.
            MainQueue.Post(() =>
            {
                if (Url == url)
                {
                    client?.OnPageFinished(this, url);
                }
            });
        }

        public override string ToString()
        {
            return "url=" + Url + (Data == null ? string.Empty : " data=" + Data.Length + " chars");
        }
    }
}
