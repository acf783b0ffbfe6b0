/*
 * Shows the survey list screen. It sets up a toolbar with a back arrow and a custom title, then
 * places a SurveyAssignments fragment in the container. Pressing the toolbar's home arrow goes
 * through OnBackPressed.
 */
using System;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.Fragment.App;
using lorvora.Droid.Theme.One.Activity;
using lorvora.Droid.Theme.Two.Fragments;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace lorvora.Droid.Portal.Activities
{
    [Activity(Label = "My Surveys", Theme = "@style/Theme.DetailsActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class SurveyActivity : BaseActivity
    {
        private const string SURVEY_FRAGMENT_TAG = "surveyFragment";
        private SurveyAssignments surveyAssignments;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_survey);
            SetToolbar();
            SetSurveyAssignments();
        }

        private void SetSurveyAssignments()
        {
            // After recreation the framework restores the fragment under this tag, so looking it
            // up first avoids building a second instance. The replace below is still committed
            // every time.
            surveyAssignments = (SurveyAssignments)SupportFragmentManager.FindFragmentByTag(SURVEY_FRAGMENT_TAG);
            if (surveyAssignments == null)
            {
                surveyAssignments = new SurveyAssignments();
            }

            // Replace rather than add ensures only one survey fragment sits in the container.
            SupportFragmentManager.BeginTransaction().Replace(Resource.Id.fragmentContainer, surveyAssignments, SURVEY_FRAGMENT_TAG).Commit();
        }
        private void SetToolbar()
        {
            var toolbar = (Toolbar)FindViewById(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            SupportActionBar.SetHomeButtonEnabled(true);
            SupportActionBar.SetHomeAsUpIndicator(Resource.Drawable.circular_left_arrow);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            // The built-in title is hidden and the text goes into the layout's own TextView
            // instead.
            SupportActionBar.SetDisplayShowTitleEnabled(false);
            FindViewById<TextView>(Resource.Id.toolbar_title).Text = "My Surveys";
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Registers this screen with the network monitor on every resume.
            lorvora.Droid.BandwidthConnectivity.NetworkStatusMonitor.GetNetworkStatus().PassContext(this, true, false);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // The toolbar arrow reports Android's Home id, and it is treated like the device back
            // button.
            if (item.ItemId == Android.Resource.Id.Home)
            {
                OnBackPressed();
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }
    }
}
