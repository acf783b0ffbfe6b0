using Android.App;
using Android.OS;
using AndroidX.AppCompat.App;
using lorvora.Droid.Portal.Fragments;

namespace lorvora.Droid.Portal.Activities
{
    /// <summary>
    /// Hosts the DetailsFragment of one product. The extras name the product, and optionally the
    /// assignment, the enrolment and the tab to open on; the fragment sets up its own toolbar.
    /// </summary>
    [Activity(Label = "CourseDetailsActivity", Theme = "@style/Theme.BookShelf", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class CourseDetailsActivity : AppCompatActivity
    {
        private const string FRAGMENT_TAG = "courseDetails";

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_course_details);

            // Reuses the restored fragment after a recreate instead of adding a second one.
            DetailsFragment detailsFragment = (DetailsFragment)SupportFragmentManager.FindFragmentByTag(FRAGMENT_TAG);
            if (detailsFragment == null)
            {
                detailsFragment = DetailsFragment.GetInstance(Intent.GetIntExtra(FragmentArgumentKeys.PRODUCT_ID, -1),
                    Intent.GetIntExtra("SelectedTab", 0),
                    Intent.GetIntExtra(FragmentArgumentKeys.ASSIGNMENT_ID, -1),
                    false,
                    Intent.GetIntExtra(FragmentArgumentKeys.ENROLLMENT_ID, -1));
            }
            SupportFragmentManager.BeginTransaction().Replace(Resource.Id.fragmentContainer, detailsFragment, FRAGMENT_TAG).Commit();
        }
    }
}
