/*
 * Reads the section, the summary card and the title flag from the intent. When an extra is absent,
 * they default to the upcoming section, the assigned-to-me card and section titles. It then sets
 * up the toolbar and puts a ViewAllItems fragment for that section and card in the container.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using AndroidX.AppCompat.App;
using lorvora.Droid.Portal.Fragments.Dashboard.Redesign;
using ZalnoFen.Enumerations;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace lorvora.Droid.Portal.Activities
{
    /// <summary>
    /// Every assignment of one dashboard section ("card_type") under the selected summary card
    /// ("data"), shown by ViewAllItems. The title names the section, or is the plain dashboard
    /// title when the dashboard showed no section headers ("defaultTitle").
    /// </summary>
    [Activity(Label = "DashboardViewAll", Theme = "@style/Theme.BookShelf", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class DashboardViewAll : AppCompatActivity
    {
        private const string FRAGMENT_TAG = "viewAllItems";

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_dashboard_view_all);

            // Any section other than COURSES_FOR_NEXT_TEN gets the completed title and the
            // tintColor tint below.
            DashCategories category = (DashCategories)Intent.GetIntExtra("card_type", (int)DashCategories.COURSES_FOR_NEXT_TEN);
            CourseCardTypes cardType = (CourseCardTypes)Intent.GetIntExtra("data", (int)CourseCardTypes.ASSIGNED_TO_ME);
            bool defaultTitle = Intent.GetBooleanExtra(Const.DASH_TITLE_KEY, false);

            // The fragment's Home handler goes back.
            SetSupportActionBar(FindViewById<Toolbar>(Resource.Id.toolbar));
            // The toolbar_title view carries the title, so the action bar's own title is hidden.
            SupportActionBar.SetDisplayShowTitleEnabled(false);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            // The title flag wins over the section: when it is set, both sections read
            // my_assignments.
            FindViewById<TextView>(Resource.Id.toolbar_title).Text = defaultTitle ? GetString(Resource.String.my_assignments)
                : GetString(category == DashCategories.COURSES_FOR_NEXT_TEN ? Resource.String.ksUpcomingTile : Resource.String.ksCompletedTile);

            // After a recreate, the restored fragment is found by its tag and put back, so the
            // container doesn't get a second one.
            ViewAllItems viewAllItems = (ViewAllItems)SupportFragmentManager.FindFragmentByTag(FRAGMENT_TAG);
            if (viewAllItems == null)
            {
                // The colour resource passed is accentColor for the upcoming section and tintColor
                // for any other.
                viewAllItems = ViewAllItems.GetInstance(category, cardType, category == DashCategories.COURSES_FOR_NEXT_TEN ? Resource.Color.accentColor : Resource.Color.tintColor);
            }
            SupportFragmentManager.BeginTransaction().Replace(Resource.Id.fragmentContainer, viewAllItems, FRAGMENT_TAG).Commit();
        }
    }
}
