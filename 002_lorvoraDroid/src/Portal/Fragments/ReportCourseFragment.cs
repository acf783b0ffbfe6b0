/*
 * Shows one row per course for the saved report date range, fetched with the course grouping and
 * filtered on the device by completion. OnCreate starts the request when the user is logged in and
 * connected, using the start and end parts of the saved range. The answer arrives in callBack,
 * which keeps the parsed courses and passes them to RefreshFilteredContent with the saved report
 * preference. That method rebuilds the visible list from the kept data, so a filter change needs
 * no new request. RefreshDateFilter re-reads the saved range and fetches again.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.App;
using Android.Content;
using Android.OS;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using Android.Views;
using Android.Widget;
using lorvora.Droid.Portal.Adapters;
using ZalnoFen.Commands;
using ZalnoFen.Enumerations;
using ZalnoFen.Model.Coursedetails;
using ZalnoFen.ViewModel;
using Newtonsoft.Json;
using ZalnoFen;

namespace lorvora.Droid.Portal.Fragments
{
    public class ReportCourseFragment : AndroidX.Fragment.App.Fragment      
    {
        /// <summary>
        /// Used for toasts and resource strings; only the constructor that takes a context sets it.
        /// </summary>
        private Context _context;
        private AndroidX.RecyclerView.Widget.RecyclerView recyclerView;
        private JsonSerializerSettings settingsJson;
        private TextView Title;
        /// <summary>
        /// Last parsed response. RefreshFilteredContent filters from it, and it stays until the
        /// next successful answer replaces it.
        /// </summary>
        private ReportCourseDetails courseResultData;
        private List<Course> courseList;
        private ProgressBar progress;





        public ReportCourseFragment() : base()
        {
        }

        public ReportCourseFragment(Context reportContentsFragment)
        {
            _context = reportContentsFragment;
        }



        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);


            if (App.isLoggedIn)
            {
                if (Utils.Isconnected())
                {
                    string dateStr = Utils.GetStartEndDate();
                    // Index 0 and index 1 take the start date and the end date out of the single
                    // stored range string.
                    fetchData(CommonUtils.GetInstance().GetDateFormat(dateStr, 0), CommonUtils.GetInstance().GetDateFormat(dateStr, 1));
                }
                else
                {
                    Toast.MakeText(_context, _context.Resources.GetString(Resource.String.no_internet), ToastLength.Short).Show();
                }
            }
            // Deserialization settings for callBack: null values and JSON members with no matching
            // property are skipped instead of raising an error.
            settingsJson = new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore,
                MissingMemberHandling = MissingMemberHandling.Ignore
            };
        }

        private void fetchData(String startdate, String enddate)
        {
            ReportAssignmentDetails model = new ReportAssignmentDetails();
            ReportAssignmentCommand command = new ReportAssignmentCommand
            {
                startDate = startdate,
                endDate = enddate, 
                assignmentStatus = "",
                ActionType = ActionType.REPORTDETAILS,
                callbackListener = callBack,
                groupBy = "course"
            };
            model.Execute(command);

        }

        private void callBack(APIResponseStatus status, string data)
        {
            // On an error the spinner is hidden here too, because no RefreshFilteredContent call
            // follows to hide it.
            if (status == APIResponseStatus.ERROR)
            {
                progress.Visibility = ViewStates.Gone;
                recyclerView.Visibility = ViewStates.Gone;
                Toast.MakeText(_context, _context.Resources.GetString(Resource.String.no_reports_found), ToastLength.Short).Show();
                return;
            }
            courseResultData = JsonConvert.DeserializeObject<ReportCourseDetails>(data, settingsJson);
            // An empty course list is handled like no result: the list is hidden and a message is
            // shown.
            if (courseResultData.Courses.Count == 0)
            {
                Toast.MakeText(_context, _context.Resources.GetString(Resource.String.no_reports_found), ToastLength.Short).Show();
                recyclerView.Visibility = ViewStates.Gone;
            }
            else
            {
                recyclerView.Visibility = ViewStates.Visible;
                // The saved preference chooses the filter, so the list matches the filter picked
                // elsewhere in the report.
                RefreshFilteredContent(Utils.GetReportPreference());
            }
           
        }


        public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
              Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            // Inflate the layout for this fragment
            View view = inflater.Inflate(Resource.Layout.fragment_report_course, null);
            recyclerView = view.FindViewById<RecyclerView>(Resource.Id.recyclerView);
            progress = view.FindViewById<ProgressBar>(Resource.Id.progress);
            progress.Visibility = ViewStates.Visible;
            // A one-column grid lays the course rows out as a single vertical list.
            recyclerView.SetLayoutManager(new GridLayoutManager(Context, 1));
            // The list does not handle nested scroll gestures itself.
            recyclerView.NestedScrollingEnabled = false;
            Title = view.FindViewById<TextView>(Resource.Id.report_assignment_course_name);
            Title.Text = Resources.GetString(Resource.String.courses);
            return view;
        }


        /// <summary>
        /// Filter codes: 1 keeps courses with a non-zero completed count, 2 keeps those with a
        /// non-zero incomplete count, and any other value keeps all of them. For example, courses
        /// with completed counts 0, 2 and 5 give two rows under filter 1. The list is rebuilt on
        /// each call; with no data yet, the adapter gets an empty list.
        /// </summary>
        public void RefreshFilteredContent(int itemSelected)
        {
            courseList = new List<Course>();
            if (itemSelected == 1)
            {
                if (courseResultData != null)
                {
                    courseResultData.Courses.ForEach(x =>
                    {
                        if (x.CompletedStudentsCount != 0)
                        {
                            courseList.Add(x);
                        }
                    });
                }
            }
            else if (itemSelected == 2)
            {
                if (courseResultData != null)
                {
                    courseResultData.Courses.ForEach(x =>
                    {
                        if (x.IncompletedStudentsCount != 0)
                        {
                            courseList.Add(x);
                        }
                    });
                }
            }
            else
            {
                if (courseResultData != null)
                {
                    courseResultData.Courses.ForEach(x =>
                    {
                        courseList.Add(x);
                    });
                }
            }
            // Each call replaces the old adapter with a new one rather than updating it in place.
            recyclerView.SetAdapter(new ReportCourseAdapter(Context, courseList, itemSelected));
            progress.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// The answer comes back through callBack, which applies the saved filter again to the new
        /// data.
        /// </summary>
        public void RefreshDateFilter()
        {
            string dateStr = Utils.GetStartEndDate();
            fetchData(CommonUtils.GetInstance().GetDateFormat(dateStr, 0), CommonUtils.GetInstance().GetDateFormat(dateStr, 1));
        }
    }
}
