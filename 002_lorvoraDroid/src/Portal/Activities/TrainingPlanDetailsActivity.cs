/*
 * Opens one training plan in two swipeable tabs, Details first and Info second, for the plan and
 * assignment ids passed in the intent. OnCreate reads the extras and titles the toolbar from the
 * plan that DBService loads. It then gives both ids to each tab fragment, binds the tabs to the
 * pager and selects the starting tab. The toolbar's up arrow acts like the back button.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.ViewPager.Widget;
using Google.Android.Material.Tabs;
using lorvora.Droid.Portal.Adapters;
using lorvora.Droid.TrainingPlansFragments;
using ZalnoFen.Model.Home;
using ZalnoFen.offline;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace lorvora.Droid.Portal.Activities
{
    /// <summary>
    /// Training plan screen: a details tab (the plan's assignments and progress) and an info tab,
    /// for the plan and assignment named in the extras; "SelectedTab" picks the tab shown first.
    /// </summary>
    [Activity(Label = "TrainingPlanDetailsActivity", Theme = "@style/Theme.BookShelf", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class TrainingPlanDetailsActivity : AppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_training_plan_details);

            // When an extra is missing, both ids become -1 and are passed to the fragments
            // unchanged. A missing tab extra starts on the first tab.
            int trainingPlanId = Intent.GetIntExtra("TrainingPlanId", -1);
            int assignmentId = Intent.GetIntExtra("assignmentId", -1);
            int selectedTab = Intent.GetIntExtra("SelectedTab", 0);

            SetSupportActionBar(FindViewById<Toolbar>(Resource.Id.toolbar));
            SupportActionBar.SetDisplayShowTitleEnabled(false);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            TrainingPlan trainingPlan = DBService.GetDB().GetTrainingPlan(trainingPlanId);
            // If no plan comes back for the id, the null-conditional read leaves the toolbar title
            // empty instead of throwing.
            FindViewById<TextView>(Resource.Id.txtTitleToolbar).Text = trainingPlan?.Name;

            ViewPagerAdapter adapter = new ViewPagerAdapter(SupportFragmentManager);
            // The order of the AddFragment calls fixes the tab positions: Details is tab 0 and
            // Info is tab 1.
            adapter.AddFragment(TrainingPlanDetailFragment.GetInstance(trainingPlanId, assignmentId), "Details");
            adapter.AddFragment(TrainingPlanInfoFragment.GetInstance(trainingPlanId, assignmentId), "Info");
            ViewPager viewPager = FindViewById<ViewPager>(Resource.Id.ScreenContainer);
            viewPager.Adapter = adapter;
            TabLayout tabLayout = FindViewById<TabLayout>(Resource.Id.tabs);
            tabLayout.SetupWithViewPager(viewPager);
            // A SelectedTab at or past the page count falls back to tab 0. For example, 5 with the
            // two pages here selects Details.
            tabLayout.GetTabAt(selectedTab < adapter.Count ? selectedTab : 0).Select();
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Android.Resource.Id.Home is the id of the up arrow enabled above. Every other item
            // goes to the base handler.
            if (item.ItemId == Android.Resource.Id.Home)
            {
                OnBackPressed();
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }
    }
}
