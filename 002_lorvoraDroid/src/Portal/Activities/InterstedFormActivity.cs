/*
 * Shows a local HTML form in a full-screen WebView and reacts to values the page sends back
 * through a JavaScript bridge. OnCreate registers a FormJavascriptInterface, enables JavaScript,
 * DOM storage and file access, then loads interstedForm.html from the app assets. When the page
 * calls GetInfo, the interface forwards the string to processInfo on this activity, which loads
 * the thanks page for 1 or closes the activity for 2.
 */
using Android.App;
using Android.OS;
using AndroidX.AppCompat.App;
using Android.Webkit;
using Android.Widget;
using Android.Content.PM;
using Android.Content;
using Android.Views;
using System;

namespace lorvora.Droid.Portal.Activities
{
    [Activity(Label = "InterstedFormActivity",
        Theme = "@style/Theme.AppCompat.Light",
        WindowSoftInputMode = SoftInput.AdjustResize,
        ScreenOrientation = ScreenOrientation.Portrait)]
    public class InterstedFormActivity : AppCompatActivity, IHandleInfo
    {
        ImageView _homeIcon;

        private WebView _webview;

        private FormJavascriptInterface _formJSInterface;

        private WebSettings _webSettings;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_forms);

            // Keeps the keyboard hidden when the screen opens; the AdjustResize mode in the
            // attribute resizes the page when the keyboard does appear.
            Window.SetSoftInputMode(SoftInput.StateAlwaysHidden);

            SupportActionBar.Hide();

            Window.AddFlags(WindowManagerFlags.Fullscreen);

            _webview = FindViewById<WebView>(Resource.Id.formWebview);

            _formJSInterface = new FormJavascriptInterface(this);

            // The bridge is added before LoadUrl, so the page finds it under the name
            // FormJSInterface when it loads.
            _webview.AddJavascriptInterface(_formJSInterface, _formJSInterface.GetScormInterfaceName());

            _webSettings = _webview.Settings;

            _webSettings.JavaScriptEnabled = true;

            _webSettings.LoadWithOverviewMode = true;

            _webSettings.UseWideViewPort = true;

            _webSettings.AllowFileAccess = true;

            _webSettings.AllowFileAccessFromFileURLs = true;

            _webSettings.AllowUniversalAccessFromFileURLs = true;

            _webSettings.DomStorageEnabled = true;

            _homeIcon = FindViewById<ImageView>(Resource.Id.button_back);

            _homeIcon.Click += (a, c) =>
            {
                Finish();
            };

            _webview.LoadUrl("file:///android_asset/interstedForm.html");
        }

        /// <summary>
        /// Page calls arrive on the WebView's JavaScript thread, so view work is posted to the UI
        /// thread. The value is trimmed and parsed: " 1 " loads the thanks page, 2 finishes, any
        /// other number does nothing, and non-numeric text makes int.Parse throw.
        /// </summary>
        public void processInfo(string value)
        {
            RunOnUiThread(() => { 
            int val = int.Parse(value.Trim());
            if (val == 1)
            {
                _webview.LoadUrl("file:///android_asset/thanks.html");
            }
            else if (val == 2)
            {
                Finish();
              }
          });
        }       
    }

    /// <summary>
    /// Exposes GetInfo to page JavaScript; only methods marked JavascriptInterface can be called
    /// from the page, and each call is forwarded to the listener given at construction.
    /// </summary>
    public class FormJavascriptInterface : Java.Lang.Object
    {
        private static string _interfaceName = "FormJSInterface";
        private IHandleInfo _listner;
        public FormJavascriptInterface(IHandleInfo listner)
        {
            this._listner = listner;
        }

        public string GetScormInterfaceName()
        {
            return _interfaceName;
        }

        [Android.Webkit.JavascriptInterface]
        [Java.Interop.Export()]
        public void GetInfo(string index)
        {
            this._listner.processInfo(index);
        }
    }
}
