/*
 * Lists student report rows for the saved date range and assignment status filter. When the view
 * is created it shows a spinner and loads using the stored report preference.
 * RefreshFilteredContent maps the selection to a status, 1 to "COMPLETE", 2 to "IN_PROGRESS" and
 * anything else to "", and keeps it for later. FetchData sends a ReportAssignmentCommand grouped
 * by students. callBack then deserializes the reply and either binds a
 * ReportStudentRecyclerAdapter or shows no_result. RefreshDateFilter fetches again with the kept
 * status after the date range changes.
 */
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using AndroidXFragment = AndroidX.Fragment.App.Fragment;
using ZalnoFen;
using ZalnoFen.Commands;
using ZalnoFen.Model.Report;
using ZalnoFen.ViewModel;
using Newtonsoft.Json;
using System;
using lorvora.Droid.Portal.Adapters.Reports;
using System.Linq;

namespace lorvora.Droid.Portal.Fragments.Reports
{
    public class ReportStudentFragmentRecyclerView : AndroidXFragment
    {
        /// <summary>
        /// Set only by the two-argument constructor, which does not keep its ScrollView. The toasts
        /// below use this field, while the views use the fragment's own Context.
        /// </summary>
        private Context context;
        RecyclerView recyclerView;
        /// <summary>
        /// Set in RefreshFilteredContent just after each fetch starts, and read by callBack when it
        /// deserializes the reply.
        /// </summary>
        JsonSerializerSettings settingsJson;
        TextView Title;
        ProgressBar progress;
        RootStudentDetails courseResultDataStudent;
        string result;
        ReportStudentRecyclerAdapter adapterStudent;
        /// <summary>
        /// Remembers the last chosen status so RefreshDateFilter can fetch again with the same
        /// filter.
        /// </summary>
        private string status = "";

        public ReportStudentFragmentRecyclerView() : base()
        {
        }

        public ReportStudentFragmentRecyclerView(Context studentContentsFragment, ScrollView scrollView)
        {
            this.context = studentContentsFragment;
        }


        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            // Inflated with a null root, so the layout's own root layout parameters are not
            // applied.
            View view = inflater.Inflate(Resource.Layout.content_reports, null);
            recyclerView = (RecyclerView)view.FindViewById(Resource.Id.recyclerView);
            progress = view.FindViewById<ProgressBar>(Resource.Id.progress);
            progress.Visibility = ViewStates.Visible;
            // A grid with a span count of 1 lays the rows out as a single column.
            recyclerView.SetLayoutManager(new GridLayoutManager(Context, 1));
            recyclerView.NestedScrollingEnabled = false;
            Title= view.FindViewById<TextView>(Resource.Id.report_title);
            Title.Text = Resources.GetString(Resource.String.students);
            // Must run after recyclerView and progress are found, because RefreshFilteredContent
            // changes their visibility right away.
            RefreshFilteredContent(Utils.GetReportPreference());
            return view;
        }

        /// <summary>
        /// For example, itemSelected 2 sends "IN_PROGRESS", while 0 or 3 sends "". When offline,
        /// only a toast is shown, so the spinner stays visible and the list stays hidden.
        /// </summary>
        public void RefreshFilteredContent(int itemSelected)
        {
          
                recyclerView.Visibility = ViewStates.Gone;
                progress.Visibility = ViewStates.Visible;
                // GetDateFormat with 0 gives the start date and with 1 gives the end date.
                var datefilter = Utils.GetStartEndDate();
                if (itemSelected == 1)
                {
                status = "COMPLETE";
                    if (Utils.Isconnected())
                    {
                        FetchData(CommonUtils.GetInstance().GetDateFormat(datefilter, 0), CommonUtils.GetInstance().GetDateFormat(datefilter, 1), "COMPLETE");
                    }
                    else
                    {
                        Toast.MakeText(context, Context.Resources.GetString(Resource.String.network_error_message), ToastLength.Short).Show();
                    }
                    settingsJson = new JsonSerializerSettings()
                    {
                        NullValueHandling = NullValueHandling.Ignore,
                        MissingMemberHandling = MissingMemberHandling.Ignore,
                    };
                }
                else if (itemSelected == 2)
                {
                status = "IN_PROGRESS";
                    if (Utils.Isconnected())
                    {
                        FetchData(CommonUtils.GetInstance().GetDateFormat(datefilter, 0), CommonUtils.GetInstance().GetDateFormat(datefilter, 1), "IN_PROGRESS");
                    }
                    else
                    {
                        Toast.MakeText(context, Context.Resources.GetString(Resource.String.network_error_message), ToastLength.Short).Show();
                    }
                    settingsJson = new JsonSerializerSettings()
                    {
                        NullValueHandling = NullValueHandling.Ignore,
                        MissingMemberHandling = MissingMemberHandling.Ignore,
                    };
                }
                else
                {
                status = "";
                    if (Utils.Isconnected())
                    {
                        FetchData(CommonUtils.GetInstance().GetDateFormat(datefilter, 0), CommonUtils.GetInstance().GetDateFormat(datefilter, 1), "");
                    }
                    else
                    {
                        Toast.MakeText(context, Context.Resources.GetString(Resource.String.network_error_message), ToastLength.Short).Show();
                    }
                    settingsJson = new JsonSerializerSettings()
                    {
                        NullValueHandling = NullValueHandling.Ignore,
                        MissingMemberHandling = MissingMemberHandling.Ignore,
                    };
                }
        }

        void callBack(ZalnoFen.Enumerations.APIResponseStatus status, string data)
        {
            // Only INTERNAL_ERROR is treated as a failure; any other status goes on to deserialize
            // data.
            if (status == ZalnoFen.Enumerations.APIResponseStatus.INTERNAL_ERROR)
            {
                progress.Visibility = ViewStates.Gone;
                recyclerView.Visibility = ViewStates.Gone;
                Toast.MakeText(context, context.Resources.GetString(Resource.String.no_result), ToastLength.Short).Show();
            }
            else
            {
                result = data;
                 recyclerView.Visibility = ViewStates.Visible;
                // Null values and members the model lacks are ignored while deserializing.
                courseResultDataStudent = JsonConvert.DeserializeObject<RootStudentDetails>(data, settingsJson);
                // A missing or empty Student collection gets the no_result toast and hides the
                // list.
                if (courseResultDataStudent.Student != null && courseResultDataStudent.Student.Count() > 0)
                {
                    adapterStudent = new ReportStudentRecyclerAdapter(Context, courseResultDataStudent);
                    recyclerView.SetAdapter(adapterStudent);
                }
                else
                {
                    Toast.MakeText(context, context.Resources.GetString(Resource.String.no_result), ToastLength.Short).Show();
                    recyclerView.Visibility = ViewStates.Gone;
                }
               
                progress.Visibility = ViewStates.Gone;
            }
        }
        /// <summary>
        /// Unlike RefreshFilteredContent, this neither checks connectivity nor shows the spinner
        /// before fetching.
        /// </summary>
        public void RefreshDateFilter() {
            var datefilter = Utils.GetStartEndDate();
            FetchData(CommonUtils.GetInstance().GetDateFormat(datefilter, 0), CommonUtils.GetInstance().GetDateFormat(datefilter, 1), status);
        }
        private void FetchData(string startdate, string enddate, string status)
        {
            ReportAssignmentDetails reportAssignmentDetails = new ReportAssignmentDetails();            
                ReportAssignmentCommand reportAssignmentCommand = new ReportAssignmentCommand()
                {
                    startDate = startdate,
                    endDate = enddate,
                    assignmentStatus = status,
                    ActionType = ZalnoFen.Commands.ActionType.REPORTDETAILS,
                    callbackListener = callBack
                };
            // groupBy "students" is added after the initializer; the other fields come from the
            // arguments.
            reportAssignmentCommand.groupBy = "students";
            reportAssignmentDetails.Execute(reportAssignmentCommand);
         }
    }
}
