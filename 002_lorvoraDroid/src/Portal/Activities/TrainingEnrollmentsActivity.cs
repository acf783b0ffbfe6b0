/*
 * Shows a portrait details screen that holds a single fragment, built from a product id passed in
 * the launching intent. Each time the screen resumes, it registers itself again with the network
 * status monitor.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using AndroidX.AppCompat.App;
using lorvora.Droid.BandwidthConnectivity;
using lorvora.Droid.Theme.One.Activity;
using lorvora.Droid.Theme.Two.Fragments;

namespace lorvora.Droid.Portal.Activities
{
    [Activity(Label = "@string/available_training", Theme = "@style/Theme.DetailsActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class TrainingEnrollmentsActivity : BaseActivity
    {
        private const string TRAINING_FRAGMENT_TAG = "TrainingEnrollmentFragment";
        private TrainingsAvailable TrainingsAvailable;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_trainings_available);
            // If the intent has no product-id extra, 0 is used and still passed to the fragment
            // factory.
            var productId = Intent.GetIntExtra(FragmentArgumentKeys.PRODUCT_ID,0);
            SetTrainingsAvailable(productId);

        }
        private void SetTrainingsAvailable(int _productId)
        {
            TrainingsAvailable = TrainingsAvailable.GetInstance(_productId);
            // Replace removes any fragment already in rootLayout, so the container holds only this
            // one under the tag.
            SupportFragmentManager.BeginTransaction().Replace(Resource.Id.rootLayout, TrainingsAvailable, TRAINING_FRAGMENT_TAG).Commit();
        }

        protected override void OnResume()
        {
            base.OnResume();
            NetworkStatusMonitor.GetNetworkStatus().PassContext(this, true, false);
        }
    }
}
