/*
 * Lists students for the saved date range in an expandable list, fetched with the student grouping
 * and an assignment status sent with the request. OnCreateView resets the parent scroll view,
 * prepares the list and immediately calls RefreshFilteredContent with the saved preference. That
 * method maps the preference to a status, remembers it and sends the request. callBack sizes the
 * list by its student count and fills it. Group expansion is driven through onItemClick, which
 * collapses the last opened group before opening another. RefreshDateFilter fetches again with the
 * remembered status.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using AndroidX.Fragment.App;
using Android.Views;
using Android.Widget;
using ZalnoFen;
using ZalnoFen.Commands;
using ZalnoFen.Enumerations;
using ZalnoFen.Model.Report;
using ZalnoFen.ViewModel;
using lorvora.Droid.Portal.Adapters;
using Newtonsoft.Json;
using Object = System.Object;
using System.Linq;


namespace lorvora.Droid.Portal.Fragments
{
    public class ReportStudentFragment : AndroidX.Fragment.App.Fragment, OnItemClickListenerList, ExpandableListView.IOnGroupClickListener
    {
        private Context context;
        private ExpandableListView explistv;
        private JsonSerializerSettings settingsJson;
        private TextView Title;
        private ProgressBar progress;
        private RootStudentDetails courseResultDataStudent;
        private String result;
        /// <summary>
        /// Parent scroll view supplied by the creator; it is scrolled to the top whenever a view is
        /// built.
        /// </summary>
        private ScrollView scrollView;
        private ExpandableListAdapterStudent adapterStudent;
        /// <summary>
        /// Index of the last group expanded through onItemClick. It is -1 until data arrives, then
        /// 0.
        /// </summary>
        private int previousGroup = -1;

        /// <summary>
        /// Status of the last request, reused by RefreshDateFilter so a date change keeps the same
        /// filter.
        /// </summary>
        private string status = "";

        public ReportStudentFragment(Context studentContentsFragment, ScrollView sv)
        {
            context = studentContentsFragment;
            scrollView = sv;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        private void callBack(APIResponseStatus status, string data)
        {
            if (status == APIResponseStatus.ERROR)
            {
                progress.Visibility = ViewStates.Gone;
                explistv.Visibility = ViewStates.Gone;
                Toast.MakeText(context, context.Resources.GetString(Resource.String.no_reports_found), ToastLength.Short).Show();
                return;
            }
            // The raw answer is kept in result alongside the parsed form.
            result = data;
            explistv.Visibility = ViewStates.Visible;
            courseResultDataStudent = JsonConvert.DeserializeObject<RootStudentDetails>(data, settingsJson);

            if (courseResultDataStudent.Student != null && courseResultDataStudent.Student.Count() > 0)
            {
                ViewGroup.LayoutParams layoutParams = explistv.LayoutParameters;
                // With its nested scrolling turned off, the list gets a fixed pixel height of 381
                // per student; 4 students make it 1524 pixels tall.
                layoutParams.Height = courseResultDataStudent.Student.Count() * 381;
                explistv.LayoutParameters = layoutParams;
                explistv.RequestLayout();
                adapterStudent = new ExpandableListAdapterStudent(Context, courseResultDataStudent, this);
                explistv.SetAdapter(adapterStudent);
                // Group 0 counts as the open one once data loads, so the first click on another
                // group collapses group 0.
                previousGroup = 0;
                explistv.SetOnGroupClickListener(this);
            }
            else
            {
                Toast.MakeText(context, context.Resources.GetString(Resource.String.no_reports_found), ToastLength.Short).Show();
                explistv.Visibility = ViewStates.Gone;
            }

            // Reached by both the filled branch and the empty branch, so the spinner ends hidden
            // either way.
            progress.Visibility = ViewStates.Gone;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
            Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            // Inflate the layout for this fragment
            View view = inflater.Inflate(Resource.Layout.fragment_report_student, null);
            // Resets the parent scroll position so the new list starts at the top.
            scrollView.ScrollTo(0, 0);
            explistv = view.FindViewById<ExpandableListView>(Resource.Id.loesson_list);
            progress = view.FindViewById<ProgressBar>(Resource.Id.progress);
            progress.Visibility = ViewStates.Visible;
            explistv.Focusable = false;
            explistv.NestedScrollingEnabled = false;
            explistv.DividerHeight = 0;
            
            Title = view.FindViewById<TextView>(Resource.Id.report_assignment_course_name);
            Title.Text = Resources.GetString(Resource.String.students);
            // The request starts here, after the list and progress views are found, so callBack
            // has them to update.
            RefreshFilteredContent(Utils.GetReportPreference());
            return view;
        }

        /// <summary>
        /// Filter codes: 1 requests "COMPLETE", 2 requests "IN_PROGRESS", and any other value
        /// requests "". The list is hidden and the spinner shown until callBack runs. When offline,
        /// only a toast is shown.
        /// </summary>
        public void RefreshFilteredContent(int itemSelected)
        {
            explistv.Visibility = ViewStates.Gone;
            progress.Visibility = ViewStates.Visible;

            string dateStr = Utils.GetStartEndDate();

            if (itemSelected == 1)
            {
                status = "COMPLETE";
                if (Utils.Isconnected())
                {
                    FetchData(CommonUtils.GetInstance().GetDateFormat(dateStr, 0), CommonUtils.GetInstance().GetDateFormat(dateStr, 1), "COMPLETE");
                }
                else
                {
                    Toast.MakeText(context, Context.Resources.GetString(Resource.String.no_internet), ToastLength.Short).Show();
                }
                settingsJson = new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore,
                    MissingMemberHandling = MissingMemberHandling.Ignore
                };

            }
            else if (itemSelected == 2)
            {
                status = "IN_PROGRESS";
                if (Utils.Isconnected())
                {
                    FetchData(CommonUtils.GetInstance().GetDateFormat(dateStr, 0), CommonUtils.GetInstance().GetDateFormat(dateStr, 1), "IN_PROGRESS");
                }
                else
                {
                    Toast.MakeText(context, Context.Resources.GetString(Resource.String.no_internet), ToastLength.Short).Show();
                }
                settingsJson = new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore,
                    MissingMemberHandling = MissingMemberHandling.Ignore
                };
            }
            else
            {
                status = "";
                if (Utils.Isconnected())
                {
                    FetchData(CommonUtils.GetInstance().GetDateFormat(dateStr, 0), CommonUtils.GetInstance().GetDateFormat(dateStr, 1), "");
                }
                else
                {
                    Toast.MakeText(context, Context.Resources.GetString(Resource.String.no_internet), ToastLength.Short).Show();
                }
                settingsJson = new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore,
                    MissingMemberHandling = MissingMemberHandling.Ignore
                };
            }

           
        }


        /// <summary>
        /// Uses the same request model as the course report, but grouped by "students", with status
        /// sent as assignmentStatus.
        /// </summary>
        private void FetchData(String startdate, String enddate, String status)
        {
            ReportAssignmentDetails model = new ReportAssignmentDetails();
            ReportAssignmentCommand command = new ReportAssignmentCommand
            {
                startDate = startdate,
                endDate = enddate,
                assignmentStatus = status,
                ActionType = ActionType.REPORTDETAILS,
                callbackListener = callBack,
            };
            command.groupBy = "students";
            model.Execute(command); ;
        }

        public void RefreshDateFilter()
        {

            string dateStr = Utils.GetStartEndDate();
            FetchData(CommonUtils.GetInstance().GetDateFormat(dateStr, 0), CommonUtils.GetInstance().GetDateFormat(dateStr, 1), status);
        }

        /// <summary>
        /// Opens the group at position and collapses the one opened before, unless it is the same
        /// group. For example, with group 0 open, position 2 collapses 0, expands 2 with animation
        /// and becomes previousGroup. Clicking the open group again leaves it expanded.
        /// </summary>
        public void onItemClick(int position)
        {
            Console.WriteLine("cell_position-->>>>>>" + position);
            if (position != previousGroup)
                explistv.CollapseGroup(previousGroup);
            explistv.ExpandGroup(position, true);
            previousGroup = position;
        }

        /// <summary>
        /// Returning true consumes the list's own group click, so its default toggle does not run
        /// and expansion changes only through onItemClick.
        /// </summary>
        public bool OnGroupClick(ExpandableListView parent, View clickedView, int groupPosition, long id)
        {
            return true;
        }
    }
}
