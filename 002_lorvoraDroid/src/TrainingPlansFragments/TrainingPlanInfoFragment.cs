/*
 * Shows a training plan's start and end dates, its code and its HTML description. OnCreate loads
 * the plan and assignment from the database using the ids in Arguments. OnCreateView looks up the
 * views and binds them through Reload. Links tapped in the description that start with http or
 * mailto: are passed to another app through an ACTION_VIEW intent instead of loading inside the
 * WebView.
 */
using System;
using Android.Net;
using Android.Widget;
using Android.OS;
using Android.Views;
using Android.Content;
using Android.Views.InputMethods;
using AndroidX.RecyclerView.Widget;
using Google.Android.Material.Snackbar;
using ZalnoFen;
using ZalnoFen.Enumerations;
using ZalnoFen.Helper;
using ZalnoFen.offline;
using lorvora.Droid.Portal.Fragments;
using lorvora.Droid.Theme.Two.Adapters;
using AndroidX.SwipeRefreshLayout.Widget;
using Android.Webkit;
using Android.Content.Res;
using Android.Util;
using ZalnoFen.Model.Home;

namespace lorvora.Droid.TrainingPlansFragments
{
    public class TrainingPlanInfoFragment : IPCBaseFragment
    {
        View view;
        private TextView trainingPlanStartDate;
        private TextView trainingPlanEndDate;
        private TextView trainingPlanCode;
        private WebView trainingPlanDesc;
        private int _trainingPlanid;
        private int _assignmentId;
        private TrainingPlan _trainingPlan;

        /// <summary>
        /// The ids are stored in Arguments so OnCreate can read them again after the fragment is
        /// recreated.
        /// </summary>
        public static TrainingPlanInfoFragment GetInstance(int trainingPlanId,int _assignmentId)
        {
            TrainingPlanInfoFragment modelFragment = new TrainingPlanInfoFragment();
            Bundle bundle = new Bundle();
            bundle.PutInt(FragmentArgumentKeys.TRAINING_PLAN_ID, trainingPlanId);
            bundle.PutInt(FragmentArgumentKeys.ASSIGNMENT_ID, _assignmentId);
            modelFragment.Arguments = bundle;
            return modelFragment;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            _trainingPlanid = this.Arguments.GetInt(FragmentArgumentKeys.TRAINING_PLAN_ID);
            _assignmentId = this.Arguments.GetInt(FragmentArgumentKeys.ASSIGNMENT_ID);
            _trainingPlan = DBService.GetDB().GetTrainingPlan(_trainingPlanid);
            _assignment = DBService.GetDB().GetAssignment(_assignmentId);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = inflater.Inflate(Resource.Layout.training_plan_info, container, false);
            trainingPlanStartDate = view.FindViewById<TextView>(Resource.Id.tvTrainingPlanStartDate);
            trainingPlanEndDate = view.FindViewById<TextView>(Resource.Id.tvTrainingPlanEndDate);
            trainingPlanCode = view.FindViewById<TextView>(Resource.Id.tvTrainingPlancode);
            trainingPlanDesc = (WebView)view.FindViewById(Resource.Id.tvTrainingPlanDesc);
            Reload();
            return view;
        }

        private void BindViews()
        {
            // Dates come from the plan's Report when it has one, and otherwise from the plan
            // itself. Each value is prefixed with a space.
            if(_trainingPlan.Report != null)
            {
                trainingPlanStartDate.Text = " " + Utils.StringToDateTimeFormat(this.Activity, _trainingPlan.Report.StartAt);
                trainingPlanEndDate.Text = " " + Utils.StringToDateTimeFormat(this.Activity, _trainingPlan.Report.EndAt);
            }
            else
            {
                trainingPlanStartDate.Text = " " + Utils.StringToDateTimeFormat(this.Activity, _trainingPlan.StartAt);
                trainingPlanEndDate.Text = " " + Utils.StringToDateTimeFormat(this.Activity, _trainingPlan.EndAt);
            }
            // A null code or description leaves whatever text the layout already shows.
            if (_trainingPlan.Code != null)
            {
                trainingPlanCode.Text = " " + _trainingPlan.Code;
            }
            if (_trainingPlan.Description != null)
            {
                // The client is attached before the data is loaded so that links in the first loaded page
                // already go through it.
                trainingPlanDesc.SetWebViewClient(new MywebviewClient(Context));
                // The description is loaded as a UTF-8 HTML string with no base URL.
                trainingPlanDesc.LoadDataWithBaseURL(null, _trainingPlan.Description, "text/html", "UTF-8", null);
                trainingPlanDesc.Settings.BuiltInZoomControls = false;
            }
        }

        /// <summary>
        /// Rebinds from the plan already held in the field; the database is not read again.
        /// </summary>
        internal void Reload()
        {
            this.BindViews();
        }

        public class MywebviewClient : WebViewClient
        {
            Context context;
            public MywebviewClient(Context context)
            {
                this.context = context;
            }

            /// <summary>
            /// The prefix "http" also matches https. Returning true tells the WebView the link is
            /// handled here; returning false lets the WebView load it itself.
            /// </summary>
            public override bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request)
            {
                if (request.Url.ToString().StartsWith("http") || request.Url.ToString().StartsWith("mailto:"))
                {
                    Intent intent = new Intent(Intent.ActionView, request.Url);
                    context.StartActivity(intent);
                    return true;
                }

                return false;
            }

            [Obsolete]
            public override bool ShouldOverrideUrlLoading(WebView view, string url)
            {
                if (url.StartsWith("http") || url.StartsWith("mailto:"))
                {
                    Android.Net.Uri UriString = Android.Net.Uri.Parse(url);
                    Intent intent = new Intent(Intent.ActionView, UriString);
                    context.StartActivity(intent);
                    return true;
                }

                return false;
            }
        }
    }
}
