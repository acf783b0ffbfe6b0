/*
 * Shows the report list. On first creation, for a logged-in user with a connection, it requests an
 * assignment-status summary for the stored date range. The callback deserializes the JSON, puts a
 * ReportItemsAdapter on the recycler view and reveals the heading. Until then the heading and
 * description stay hidden and the progress bar shows. The loaded data is kept in a field, so a
 * later view rebuild reuses it without a request, and the filter and date methods rebuild the
 * adapter or fetch again.
 */
using Android.OS;
using Android.Views;
using AndroidX.Fragment.App;
using System;
using Android.Widget;
using Android.Content;
using AndroidX.RecyclerView.Widget;
using lorvora.Droid.Portal.Adapters;
using Android.Graphics;
using Newtonsoft.Json;
using ZalnoFen.Model.Report;
using ZalnoFen.Commands;
using ZalnoFen.Enumerations;
using ZalnoFen.ViewModel;
using ZalnoFen;

namespace lorvora.Droid.Portal.Fragments
{
    public class AllReportsFragment : AndroidX.Fragment.App.Fragment
    {
        RecyclerView recyclerView;
        Context context;
        JsonSerializerSettings settingsJson;
        IShelfItemClickListener _clickEventHandler;
        /// <summary>
        /// Filter value passed to each new adapter; set by the constructor and by
        /// RefreshFilteredContent.
        /// </summary>
        int itemSelected;
        ProgressBar progress;
        /// <summary>
        /// Last deserialized response, null until the first successful callback; OnCreateView uses
        /// it to choose between fetching and reusing.
        /// </summary>
        RootStudentDetails courseResultData;
        ReportItemsAdapter adapter;
        TextView reportHeading, description;
        RelativeLayout relativeLayout, rLayout;

        public AllReportsFragment() : base()
        {
        }

        /// <summary>
        /// Only this constructor sets context, _clickEventHandler and itemSelected. With the
        /// parameterless one, context stays null and ViewLoaded returns early, so the heading is
        /// never shown.
        /// </summary>
        public AllReportsFragment(Context reportActivity, IShelfItemClickListener clickEventHandler, int ItemSelected) : base()
        {
            context = reportActivity;
            _clickEventHandler = clickEventHandler;
            itemSelected = ItemSelected;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        /// <summary>
        /// Result handler for FetchData. A status of ERROR changes nothing, so the progress bar
        /// keeps showing. Any other status replaces courseResultData and the adapter, then reveals
        /// the heading.
        /// </summary>
        void callBack(APIResponseStatus status, string data)
        {
            if (status != APIResponseStatus.ERROR)
            {
                courseResultData = JsonConvert.DeserializeObject<RootStudentDetails>(data, settingsJson);
                adapter = new ReportItemsAdapter(Context, courseResultData, _clickEventHandler, itemSelected);
                recyclerView.SetAdapter(adapter);
                ViewLoaded();
            }
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            View view = inflater.Inflate(Resource.Layout.all_report, null);
            relativeLayout = view.FindViewById<RelativeLayout>(Resource.Id.childRelativeLayout);
            rLayout = view.FindViewById<RelativeLayout>(Resource.Id.rLayout);
            relativeLayout.SetBackgroundColor(global::Android.Graphics.Color.White);
            rLayout.SetBackgroundColor(global::Android.Graphics.Color.White);
            progress = view.FindViewById<ProgressBar>(Resource.Id.progress);
            reportHeading = view.FindViewById<TextView>(Resource.Id.reportHeading);
            description = view.FindViewById<TextView>(Resource.Id.description);
            reportHeading.Visibility = ViewStates.Invisible;
            description.Visibility = ViewStates.Invisible;
            progress.Visibility = ViewStates.Visible;

            recyclerView = view.FindViewById<RecyclerView>(Resource.Id.recyclerView);
            recyclerView.SetLayoutManager(new GridLayoutManager(Context, 1));
            recyclerView.NestedScrollingEnabled = false;


            // No request is made when logged out or offline, which leaves the progress bar
            // visible. When data is already held, the adapter is rebuilt from it using the filter
            // from Utils.GetReportPreference rather than itemSelected.
            if (App.isLoggedIn)
            {
                if (courseResultData == null)
                {
                    if (Utils.Isconnected())
                    {
                        string dates = Utils.GetStartEndDate();
                        // Part 0 of the date string is passed as the start and part 1 as the end.
                        FetchData(CommonUtils.GetInstance().GetDateFormat(dates, 0), CommonUtils.GetInstance().GetDateFormat(dates, 1));
                    }
                }
                else
                {
                    recyclerView.SetAdapter(new ReportItemsAdapter(Context, courseResultData, _clickEventHandler, Utils.GetReportPreference()));
                    ViewLoaded();
                }
            }

            settingsJson = new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore,
                MissingMemberHandling = MissingMemberHandling.Ignore
            };

            return view;
        }

        /// <summary>
        /// Sends the request through ReportAssignmentSummary; the reply arrives through callBack,
        /// not as a return value.
        /// </summary>
        public void FetchData(string startDate, string endDate)
        {
            ReportAssignmentSummary model = new ReportAssignmentSummary();
            ReportAssignmentCommand command = new ReportAssignmentCommand()
            {
                startDate = startDate,
                endDate = endDate,
                assignmentStatus = "",
                ActionType = ActionType.ASSIGNMENTSTATUS,
                callbackListener = callBack
            };
            model.Execute(command);
        }

        /// <summary>
        /// Moves from the loading state to the loaded one: hides the progress bar, shows the list,
        /// sets the header colour on both layouts, and fills and shows the heading and description
        /// from string resources.
        /// </summary>
        public void ViewLoaded()
        {
            if(context == null)
            {
                return;
            }

            progress.Visibility = ViewStates.Gone;
            recyclerView.Visibility = ViewStates.Visible;
            rLayout.SetBackgroundResource(Resource.Color.header);
            relativeLayout.SetBackgroundResource(Resource.Color.header);
            reportHeading.Text = context.Resources.GetString(Resource.String.analytics);
            description.Text = context.Resources.GetString(Resource.String.analytics_description);
            reportHeading.Visibility = ViewStates.Visible;
            description.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Re-filters the held data without a request by building a new adapter with itemType,
        /// which is also kept for later adapters.
        /// </summary>
        public void RefreshFilteredContent(int itemType)
        {
            itemSelected = itemType;
            recyclerView.SetAdapter(new ReportItemsAdapter(Context, courseResultData, _clickEventHandler, itemType));
            relativeLayout.SetBackgroundResource(Resource.Color.header);
            rLayout.SetBackgroundResource(Resource.Color.header);
            progress.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Returns to the top, hides the list behind the progress bar and fetches again for the
        /// current stored dates; callBack later shows the list again.
        /// </summary>
        public void RefreshDateFilter(ScrollView scrollView)
        {
            string dates = Utils.GetStartEndDate();
            scrollView.ScrollTo(0,0);
            progress.Visibility = ViewStates.Visible;
            recyclerView.Visibility = ViewStates.Invisible;
            FetchData(CommonUtils.GetInstance().GetDateFormat(dates, 0), CommonUtils.GetInstance().GetDateFormat(dates, 1));
        }
    }
}
