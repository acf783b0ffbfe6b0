using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using lorvora.Droid.CustomComponents;
using lorvora.Droid.native_reader;
using ZalnoFen.com.dorvanor.reader.models;
using Newtonsoft.Json;

namespace lorvora.Droid.Activities
{
    /// <summary>
    /// SCORM player for one product (PRODUCT_ID, as text). Online, "CMIData" holds the launch data
    /// whose online content URL is opened; offline ("IsOffline"), the package unpacked in the
    /// product's folder opens at the launch page its imsmanifest.xml names.
    /// </summary>
    [Activity(Label = "ScormActivity", Theme = "@style/Theme.AppCompat.Light.NoActionBar", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    public class ScormActivity : AppCompatActivity
    {
        private CustomWebview _scormWebView;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Window.AddFlags(WindowManagerFlags.Fullscreen);
            SetContentView(Resource.Layout.activity_scorm);

            string productId = Intent.GetStringExtra(FragmentArgumentKeys.PRODUCT_ID);
            bool isOffline = Intent.GetBooleanExtra("IsOffline", false);
            string cmiData = Intent.GetStringExtra("CMIData");

            _scormWebView = FindViewById<CustomWebview>(Resource.Id.scorm_webview);
            _scormWebView.Settings.JavaScriptEnabled = true;
            _scormWebView.Settings.DomStorageEnabled = true;
            _scormWebView.Settings.AllowFileAccess = true;
            _scormWebView.Settings.AllowFileAccessFromFileURLs = true;
            _scormWebView.SetWebChromeClient(new ScormChromeClient(_scormWebView, FindViewById<FrameLayout>(Resource.Id.target_frame)));
            FindViewById<Button>(Resource.Id.close_button).Click += (sender, e) => Finish();

            string url = isOffline ? OfflineLaunchUrl(Utils.StoragePath(this) + productId + "/")
                : JsonConvert.DeserializeObject<LauncherData>(cmiData).ContentUrl.Online;
            _scormWebView.LoadUrl(url);
        }

        /// <summary>
        /// The file that the manifest's first resource with an href points at.
        /// </summary>
        private string OfflineLaunchUrl(string packagePath)
        {
            XDocument manifest = XDocument.Load(packagePath + "imsmanifest.xml");
            XElement resource = manifest.Descendants().First(element => element.Name.LocalName == "resource" && element.Attribute("href") != null);
            return "file://" + Path.Combine(packagePath, resource.Attribute("href").Value);
        }
    }
}
