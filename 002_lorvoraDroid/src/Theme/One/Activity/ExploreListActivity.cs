using Android.OS;
using Android.Views;
using AndroidX.ViewPager.Widget;
using Google.Android.Material.Tabs;
using lorvora.Droid.Theme.One.Adapters;
using ZalnoFen.offline;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace lorvora.Droid.Theme.One.Activity
{
    /// <summary>
    /// "See all" of the explore categories: one tab per site category, each listing that
    /// category's products (ExploreTabAdapter, ExploreListFragment).
    /// </summary>
    [Android.App.Activity(Label = "ExploreListActivity", Theme = "@style/Theme.BookShelf", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class ExploreListActivity : BaseActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_explore_list);

            SetUpActionBar(FindViewById<Toolbar>(Resource.Id.toolbar));
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            ViewPager viewPager = FindViewById<ViewPager>(Resource.Id.ScreenContainer);
            viewPager.Adapter = new ExploreTabAdapter(SupportFragmentManager, this, Intent.GetIntExtra("category_id", -1));
            TabLayout tabLayout = FindViewById<TabLayout>(Resource.Id.tabs);
            tabLayout.SetupWithViewPager(viewPager);
            // The adapter gives no page titles: each tab is named after its category, in the
            // adapter's order.
            var categories = DBService.GetDB().FetchSiteCategories();
            for (int i = 0; categories != null && i < categories.Count && i < tabLayout.TabCount; i++)
            {
                tabLayout.GetTabAt(i).SetText(categories[i].Name);
            }
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Android.Resource.Id.Home)
            {
                OnBackPressed();
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }
    }
}
