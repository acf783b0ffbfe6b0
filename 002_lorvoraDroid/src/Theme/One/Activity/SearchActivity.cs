/*
 * The toolbar is installed as the action bar with an up arrow, and then SearchFragment is placed
 * in the container. A fragment instance already registered under the tag is reused. The up arrow
 * is handled as a plain back press.
 */
using Android.OS;
using Android.Views;
using lorvora.Droid.Portal.Fragments;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace lorvora.Droid.Theme.One.Activity
{
    /// <summary>
    /// Catalogue search: SearchFragment puts its search box in this screen's toolbar.
    /// </summary>
    [Android.App.Activity(Label = "SearchActivity", Theme = "@style/Theme.BookShelf", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class SearchActivity : BaseActivity
    {
        private const string FRAGMENT_TAG = "search";

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_search);

            SetUpActionBar(FindViewById<Toolbar>(Resource.Id.toolbar));
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            // After a configuration change, the fragment manager restores the fragment under its
            // tag. Reusing that instance avoids creating a second SearchFragment, and Replace
            // keeps a single one in the container.
            SearchFragment searchFragment = (SearchFragment)SupportFragmentManager.FindFragmentByTag(FRAGMENT_TAG);
            if (searchFragment == null)
            {
                searchFragment = new SearchFragment();
            }
            SupportFragmentManager.BeginTransaction().Replace(Resource.Id.fragmentContainer, searchFragment, FRAGMENT_TAG).Commit();
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // The up arrow goes back instead of starting a parent screen, so the previous screen
            // stays as it was.
            if (item.ItemId == Android.Resource.Id.Home)
            {
                OnBackPressed();
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }
    }
}
