/*
 * A WebView that also implements IWebView and loads either a URL or an HTML string. SetView shows
 * this view and hides the quiz list, but only after SetParent has supplied both, since the two
 * fields start null.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Webkit;
using AndroidX.RecyclerView.Widget;
using ZalnoFen.com.dorvanor.reader.patformComponents;

namespace lorvora.Droid.CustomComponents
{
    public class CustomWebview : WebView, IWebView
    {
        private CustomWebview _this;

        private RecyclerView _quizRecyclerView;

        public CustomWebview(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
        public void SetUrl(string v)
        {
            LoadUrl(v);
        }
        public void SetView()
        {
            _this.Visibility = Android.Views.ViewStates.Visible;
            _quizRecyclerView.Visibility = Android.Views.ViewStates.Invisible;
        }
        public void SetParent(CustomWebview webview, RecyclerView recyclerview)
        {
            _this = webview;
            _quizRecyclerView = recyclerview;
        }
        /// <summary>
        /// v is the HTML content and e is the base URL for resolving relative links; no history URL
        /// is set.
        /// </summary>
        public void SetUrl(string v, string e)
        {
            LoadDataWithBaseURL(e, v, "text/html", "UTF-8", null);
        }
    }
}
