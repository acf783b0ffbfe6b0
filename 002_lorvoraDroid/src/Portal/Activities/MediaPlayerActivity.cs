using System.IO;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Webkit;
using Android.Widget;
using AndroidX.AppCompat.App;
using ZalnoFen;
using ZalnoFen.Model.Home;
using ZalnoFen.offline;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace lorvora.Droid.Portal.Activities
{
    /// <summary>
    /// Plays an audio or video product (AnalyticsKey.ProductId): "VIEW_STATUS" OFFLINE plays the
    /// downloaded file in the product's folder, ONLINE streams the product's asset URL.
    /// </summary>
    [Activity(Label = "MediaPlayerActivity", Theme = "@style/Theme.BookShelf", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    public class MediaPlayerActivity : AppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_media_player);

            // The id is -1 when the extra is absent.
            int productId = Intent.GetIntExtra(AnalyticsKey.ProductId, -1);
            Product product = DBService.GetDB().GetProduct(productId);

            SetSupportActionBar(FindViewById<Toolbar>(Resource.Id.toolbar));
            SupportActionBar.SetDisplayShowTitleEnabled(false);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            FindViewById<TextView>(Resource.Id.toolbar_title).Text = product.Name;

            // Any value other than "OFFLINE", or no extra at all, streams the asset URL. The
            // folder is StoragePath plus the id, so id 42 gives StoragePath + "42". First() needs
            // at least one file somewhere below it.
            string url = Intent.GetStringExtra("VIEW_STATUS") == "OFFLINE"
                ? "file://" + Directory.EnumerateFiles(Utils.StoragePath(this) + productId, "*", SearchOption.AllDirectories).First()
                : product.AssetURL;
            WebView player = FindViewById<WebView>(Resource.Id.media_webview);
            player.Settings.JavaScriptEnabled = true;
            player.LoadUrl(url);
        }

        public override bool OnSupportNavigateUp()
        {
            // The up arrow behaves like back.
            OnBackPressed();
            return true;
        }
    }
}
