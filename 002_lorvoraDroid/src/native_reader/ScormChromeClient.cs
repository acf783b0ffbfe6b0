using Android.Views;
using Android.Webkit;
using Android.Widget;
using lorvora.Droid.CustomComponents;

namespace lorvora.Droid.native_reader
{
    /// <summary>
    /// Shows a course page's full-screen content (such as a playing video) in the target frame in
    /// place of the course web view, and gives the web view back when the page leaves it.
    /// </summary>
    public class ScormChromeClient : WebChromeClient
    {
        CustomWebview _webView;
        FrameLayout _targetFrame;
        View _customView;
        ICustomViewCallback _customViewCallback;

        public ScormChromeClient(CustomWebview webView, FrameLayout targetFrame)
        {
            _webView = webView;
            _targetFrame = targetFrame;
        }

        public override void OnShowCustomView(View view, ICustomViewCallback callback)
        {
            _customView = view;
            _customViewCallback = callback;
            _targetFrame.AddView(view);
            _targetFrame.Visibility = ViewStates.Visible;
            _webView.Visibility = ViewStates.Gone;
        }

        public override void OnHideCustomView()
        {
            if (_customView == null)
            {
                return;
            }
            _targetFrame.RemoveView(_customView);
            _targetFrame.Visibility = ViewStates.Gone;
            _webView.Visibility = ViewStates.Visible;
            _customViewCallback.OnCustomViewHidden();
            _customView = null;
            _customViewCallback = null;
        }
    }
}
