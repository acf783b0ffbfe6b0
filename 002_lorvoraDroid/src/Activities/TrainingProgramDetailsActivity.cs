/*
 * Full-screen host for the training program details fragment. It reads the program id and session
 * name from the launching intent, shows the program name in a toolbar with a back arrow, and puts
 * the details fragment in its container. After recreation it reuses the fragment already
 * registered under its tag. Each resume reloads the fragment's data and logs an analytics screen
 * event, and each pause logs the matching end event.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using ZalnoFen;
using ZalnoFen.offline;
using lorvora.Droid.Helpers;
using lorvora.Droid.Theme.One.Activity;

namespace lorvora.Droid.Activities
{
    [Activity(Label = "TrainingProgramDetailsActivity", Theme = "@style/Theme.BookShelf")]
    public class TrainingProgramDetailsActivity : BaseActivity
    {
       
        private TrainingProgramDetails detailsFragment;
        private const string FRAGMENT_TAG = "trainingProgramDetails";
        private AndroidX.RecyclerView.Widget.RecyclerView programCollectionView;
        private int trainingProgramId;
        private string sessionName;
        private ZalnoFen.Model.Home.Product trainingProgram;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_training_program_details_container_layout);

            // The id defaults to -1 when the launching intent has no "TrainingProgramId" extra.
            trainingProgramId = Intent.GetIntExtra("TrainingProgramId", -1);
            sessionName = Intent.GetStringExtra("SessionName");
            var _toolbar = (AndroidX.AppCompat.Widget.Toolbar)FindViewById(Resource.Id.toolbar);
            TextView txtTitleToolbar = FindViewById<TextView>(Resource.Id.txtTitleToolbar);
            trainingProgram = DBService.GetDB().GetProduct(trainingProgramId);

            setupToolBar(_toolbar, txtTitleToolbar);

            // After recreation, such as a rotation, the fragment manager restores the fragment
            // under this tag. Reusing it keeps its state, and a new instance is created only when
            // none exists.
            detailsFragment = (TrainingProgramDetails)SupportFragmentManager.FindFragmentByTag(FRAGMENT_TAG)
            ;
            if (detailsFragment == null)
            {
                detailsFragment = TrainingProgramDetails.GetInstance(trainingProgramId, sessionName);
            }
            SupportFragmentManager.BeginTransaction().Replace(Resource.Id.trainingProgramfragmentContainer, detailsFragment, FRAGMENT_TAG).Commit();
        }

        void setupToolBar(AndroidX.AppCompat.Widget.Toolbar _toolbar, TextView txtTitleToolbar)
        {
            SetSupportActionBar(_toolbar);
            SupportActionBar.SetDisplayShowTitleEnabled(false);
            SupportActionBar.Title = string.Empty;
            SupportActionBar.SetHomeButtonEnabled(true);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetHomeAsUpIndicator(Resource.Drawable.back_arrow);

            txtTitleToolbar.Text = trainingProgram.Name;
        }

        /// <summary>
        /// The toolbar's up arrow behaves like the back button.
        /// </summary>
        public override bool OnSupportNavigateUp()
        {
            OnBackPressed();
            return true;
        }

        protected override void OnResume()
        {
            base.OnResume();
            if (detailsFragment != null)
            {
                // Refreshes the fragment's data from the activity's OnResume, in addition to the
                // fragment's own OnResume call.
                detailsFragment.LoadData();
            }
            // Start and end screen events are logged in OnResume and OnPause, so each visible
            // period is recorded as a pair.
            KpiAnalyticsManager.GetInstance().CaptureScreenEventAsync(KPIAnalyticsKey.ScreenName.TrainingProgramDetails, KPIAnalyticsKey.TimeCapture.ActivityStarted);
        }

        protected override void OnPause()
        {
            base.OnPause();
            KpiAnalyticsManager.GetInstance().CaptureScreenEventAsync(KPIAnalyticsKey.ScreenName.TrainingProgramDetails, KPIAnalyticsKey.TimeCapture.ActivityDestroyed);
        }
    }
}
