// Stand-in (Mono.Android): Android.Webkit.WebChromeClient; told when a page shows content full screen (as a video
// does) and when it leaves it. The stand-in WebView plays no media, so it never asks for a custom view.
using Android.Views;

namespace Android.Webkit
{
    public class WebChromeClient : Java.Lang.Object
    {
        public virtual void OnShowCustomView(View view, ICustomViewCallback callback)
        {
        }

        public virtual void OnHideCustomView()
        {
        }

        /// <summary>Told by the app when it has taken the custom view away.</summary>
        public interface ICustomViewCallback
        {
            void OnCustomViewHidden();
        }
    }
}
