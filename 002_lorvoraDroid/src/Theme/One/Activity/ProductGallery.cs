using Android.OS;
using Android.Widget;
using lorvora.Droid.Portal.Fragments;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace lorvora.Droid.Theme.One.Activity
{
    /// <summary>
    /// The products of one category ("category_id"), shown by GalleryFragment under a toolbar
    /// titled with the category's name ("categoryName"); the fragment adds the grid/list and
    /// search menu items.
    /// </summary>
    [Android.App.Activity(Label = "ProductGallery", Theme = "@style/Theme.BookShelf", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class ProductGallery : BaseActivity
    {
        private const string FRAGMENT_TAG = "gallery";

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_product_gallery);

            SetUpActionBar(FindViewById<Toolbar>(Resource.Id.toolbar));
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            FindViewById<TextView>(Resource.Id.toolbar_title).Text = Intent.GetStringExtra("categoryName");

            GalleryFragment galleryFragment = (GalleryFragment)SupportFragmentManager.FindFragmentByTag(FRAGMENT_TAG);
            if (galleryFragment == null)
            {
                galleryFragment = GalleryFragment.GetInstance(Intent.GetIntExtra("category_id", -1));
            }
            SupportFragmentManager.BeginTransaction().Replace(Resource.Id.fragmentContainer, galleryFragment, FRAGMENT_TAG).Commit();
        }
    }
}
