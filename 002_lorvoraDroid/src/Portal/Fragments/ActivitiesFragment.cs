/*
 * Shows the activity list for one assignment, or for an enrolment when no assignment id is given,
 * plus a list of linked programs when the assignment names any. OnCreate reads the product,
 * enrolment and assignment from the database using the argument bundle, and OnViewCreated binds
 * the two RecyclerViews from that loaded state. OnShelfItemClicked handles clicks by opening the
 * reader or FeedbackActivity and setting _readerLaunched. The next OnResume clears that flag and
 * refreshes the assignment from the server, then asks the parent fragment to repopulate its data
 * if the parent implements IMessageChildViews.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using lorvora.Droid.Portal.Activities;
using lorvora.Droid.Portal.Adapters;
using ZalnoFen;
using ZalnoFen.Model;
using ZalnoFen.Model.Home;
using ZalnoFen.offline;

namespace lorvora.Droid.Portal.Fragments
{
    public class ActivitiesFragment : IPCBaseFragment
    {
        private ActivitiesAdapter activitiesAdapter;
        private RecyclerView _listView;
        private Product _product;
        private ProgressBar _progressbar;
        private TextView _noDataMsg;
        private Assignment _assignment;
        private View _parentLayout;
        private IList<ActivityAssignment> _assignmentActivity;
        /// <summary>
        /// Set by the click paths that leave this screen and cleared in OnResume, so the server
        /// refresh runs once per return rather than on every resume.
        /// </summary>
        private bool _readerLaunched;
        private IList<FeedbackAssignment> _instructorFeedbacks;
        private FeedbackAssignment _courseFeedback;
        /// <summary>
        /// Looked up from the enrolment id argument; its activity list is the fallback source when
        /// the assignment id is -1.
        /// </summary>
        public Enrolments _enrollment { get; private set; }
        private View _layout_LinkedTPList;
        private RecyclerView _LinkedTPList;
        private IMessageChildViews _listener;


        /// <summary>
        /// Packs the ids into the fragment arguments so they can be read back in OnCreate;
        /// enrollmentId defaults to -1, which is passed to the enrolment lookup as is.
        /// </summary>
        public static ActivitiesFragment GetInstance(int productId, int assignmentId, int enrollmentId = -1)
        {
            ActivitiesFragment fragment = new ActivitiesFragment();
            Bundle bundle = new Bundle();
            bundle.PutInt(FragmentArgumentKeys.PRODUCT_ID, productId);
            bundle.PutInt(FragmentArgumentKeys.ASSIGNMENT_ID, assignmentId);
            bundle.PutInt(FragmentArgumentKeys.ENROLLMENT_ID, enrollmentId);
            fragment.Arguments = bundle;
            return fragment;
        }


        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetParameters(Arguments);
            _readerLaunched = false;
        }

        private void SetParameters(Bundle bundle)
        {
            this._product = DBService.GetDB().GetProduct(bundle.GetInt(FragmentArgumentKeys.PRODUCT_ID));
            int assignmentId = bundle.GetInt(FragmentArgumentKeys.ASSIGNMENT_ID);
            // The enrolment must be loaded before LoadAssignmentData, because that method falls
            // back to _enrollment's activities when there is no assignment.
            _enrollment = DBService.GetDB().GetEnrollment(bundle.GetInt(FragmentArgumentKeys.ENROLLMENT_ID));
            assignmentId = bundle.GetInt(FragmentArgumentKeys.ASSIGNMENT_ID);
            LoadAssignmentData(assignmentId);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            _parentLayout = inflater.Inflate(Resource.Layout.fragment_activities, null);
            return _parentLayout;
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            this._listView = view.FindViewById<RecyclerView>(Resource.Id.listView_Timeline);
            this._listView.SetLayoutManager(new LinearLayoutManager(Context));
            _layout_LinkedTPList = view.FindViewById<View>(Resource.Id.layout_LinkedTPList);
            _LinkedTPList = view.FindViewById<RecyclerView>(Resource.Id.list_LinkedTP);
            _LinkedTPList.SetLayoutManager(new LinearLayoutManager(Context));
            PopulateActivityData();
        }

        /// <summary>
        /// Builds a fresh ActivitiesAdapter from the currently loaded assignment, activities and
        /// product each time it runs, passing this fragment to the adapter.
        /// </summary>
        public void PopulateActivityData()
        {
            activitiesAdapter =
                new ActivitiesAdapter(Context, _assignmentActivity, _assignment, _product, this);
            _listView.SetAdapter(activitiesAdapter);

            // The linked-program section is shown only when the assignment has at least one linked
            // program name; with no assignment (enrolment mode) or an empty list it is set to Gone
            // so it takes no space.
            if (_assignment != null && _assignment.LinkedProgramNames != null && _assignment.LinkedProgramNames.Count > 0)
            {
                _layout_LinkedTPList.Visibility = ViewStates.Visible;
                _LinkedTPList.SetAdapter(new TPListAdapter(_assignment.LinkedProgramNames, _assignment.LinkedProgramIds));
                _LinkedTPList.SetLayoutManager(new LinearLayoutManager(Activity, LinearLayoutManager.Vertical, false));
            }
            else
            {
                _layout_LinkedTPList.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Dispatches on the row's view type: 1 forwards straight to the base handler, 12 opens an
        /// activity's own product, 10 opens course feedback and 11 opens instructor feedback. Types
        /// 12, 10 and 11 need a connection and show an offline dialog otherwise.
        /// </summary>
        public override void OnShelfItemClicked(object obj, int viewType, object view = null)
        {
            if (viewType == 1)
            {
                _readerLaunched = true;
                base.OnShelfItemClicked(obj, 1, view);
            }
            else if (viewType == 12)
            {
                if (Utils.Isconnected())
                {
                    _readerLaunched = true;
                    // The activity's product may not be stored locally; in that case a toast is
                    // shown and nothing is opened, while _readerLaunched is already set so the
                    // next resume still refreshes.
                    if (DBService.GetDB().GetProduct(((ActivityAssignment)obj).ProductId) == null)
                    {
                        Toast.MakeText(Context, Resources.GetString(Resource.String.no_content_available),
                                ToastLength.Long)
                            .Show();

                        return;
                    }

                    // Re-enters the base handler as view type 1 with the activity's product,
                    // passing the activity's assignment in the view argument.
                    base.OnShelfItemClicked(DBService.GetDB().GetProduct(((ActivityAssignment)obj).ProductId),
                        1, DBService.GetDB().GetAssignment(((ActivityAssignment)obj).AssignmentId));

                }
                else
                {
                    Utils.ShowDialog(Activity, Resources.GetString(Resource.String.no_internet_connection),
                        Resources.GetString(Resource.String.activity_view_not_available_offline),
                        Resources.GetString(Resource.String.s_ok), false, true);
                }
            }
            else if (viewType == 10)
            {
                if (Utils.Isconnected())
                {
                    // Picks the course-level feedback out of the assignment's feedback list;
                    // FeedbackActivity receives the assignment number and that feedback's id as
                    // extras.
                    _courseFeedback = CommonUtils.GetInstance().GetCourseFeedback(_assignment.AssignmentFeedbacks);
                    _readerLaunched = true;
                    Intent intent = new Intent(Context, typeof(FeedbackActivity));
                    intent.PutExtra("assignmentId", _assignment.AssignmentNumber);
                    intent.PutExtra("assignmentFeedbackId", _courseFeedback.Id);
                    Context.StartActivity(intent);
                    Activity.OverridePendingTransition(Resource.Animation.push_up_in, Resource.Animation.push_up_out);
                }
                else
                {
                    Utils.ShowDialog(Activity, Resources.GetString(Resource.String.no_internet_connection),
                        Resources.GetString(Resource.String.feedback_not_available_offline),
                        Resources.GetString(Resource.String.s_ok), false, true);
                }
            }
            else if (viewType == 11)
            {
                _instructorFeedbacks = CommonUtils.GetInstance().GetInstructorFeedbacks(_assignment.AssignmentFeedbacks);
                // Checked before connectivity, so a null list gives the toast even when offline.
                if (_instructorFeedbacks == null)
                {
                    Toast.MakeText(Activity, "No Feedback Available", ToastLength.Short).Show();
                    return;
                }

                if (Utils.Isconnected())
                {
                    // With more than one instructor the user picks one in a popup that calls
                    // OnInstructorSelected; otherwise the first entry's id is used directly.
                    if (_instructorFeedbacks.Count > 1)
                    {
                        Utils.ShowInstructorsFeedbackPopup(Activity, _instructorFeedbacks,
                            new Action<int>(OnInstructorSelected));
                        return;
                    }

                    OnInstructorSelected(_instructorFeedbacks[0].Id);
                }
                else
                {
                    Utils.ShowDialog(Activity, Resources.GetString(Resource.String.no_internet_connection),
                        Resources.GetString(Resource.String.feedback_not_available_offline),
                        Resources.GetString(Resource.String.s_ok), false, true);
                }
            }
        }

        /// <summary>
        /// Opens FeedbackActivity for one instructor feedback id, with the same extras and push-up
        /// transition as the course-feedback path.
        /// </summary>
        private void OnInstructorSelected(int InstructorFeedbackId)
        {
            _readerLaunched = true;
            Intent intent = new Intent(Context, typeof(FeedbackActivity));
            intent.PutExtra("assignmentId", _assignment.AssignmentNumber);
            intent.PutExtra("assignmentFeedbackId", InstructorFeedbackId);
            Context.StartActivity(intent);

            Activity.OverridePendingTransition(Resource.Animation.push_up_in, Resource.Animation.push_up_out);
        }

        internal void LoadAssignmentData(int assignmentId)

        {
            // An id of -1 means no assignment. An assignment without an activity list leaves
            // _assignmentActivity unchanged, and the enrolment fallback applies only when the
            // assignment is null and an enrolment was found.
            this._assignment = assignmentId == -1 ? null : DBService.GetDB().GetAssignment(assignmentId);
            if (_assignment != null && _assignment.AssignmentActivity != null)
            {

                this._assignmentActivity = this._assignment.AssignmentActivity;
            }
            else if (_assignment == null && _enrollment != null)
            {
                this._assignmentActivity = this._enrollment.AssignmentActivity;
            }
        }

        public override void OnResume()
        {
            base.OnResume();
            // Only returns from screens this fragment opened trigger a refresh; the flag is
            // cleared first so later resumes skip it.
            if (_readerLaunched)
            {
                _readerLaunched = false;
                refreshAssignment();
            }
        }

        /// <summary>
        /// Does nothing in enrolment mode, where there is no assignment. When online, it shows a
        /// progress dialog, awaits the server refresh of this assignment and hides the dialog
        /// whether the call returns or throws.
        /// </summary>
        private async System.Threading.Tasks.Task refreshAssignment()
        {
            if (_assignment == null)
            {
                return;
            }
            if (Utils.Isconnected())
            {
                Utils.ShowProgressDialog(Context, Resources.GetString(Resource.String.progress_loading));
                try
                {
                    var response = await CommonUtils.GetInstance().RefreshAssignment(_assignment.AssignmentNumber, _assignment);
                    Utils.CancelProgressDialog();
                    // Any status other than "internalError" or "error", including null, counts as
                    // success and lets the parent repopulate; exceptions are swallowed after
                    // hiding the dialog.
                    if (!String.Equals(response.status, "internalError") && !String.Equals(response.status, "error"))
                    {
                        if (_listener != null)
                        {
                            _listener.RePopulateAssignmentDataAndStatus();
                        }
                    }
                }
                catch (Exception)
                {
                    Utils.CancelProgressDialog();
                }
            }
            else
            {
                Utils.ShowDialog(Context, Resources.GetString(Resource.String.no_internet_connection),
                    Resources.GetString(Resource.String.you_are_offline),
                    Resources.GetString(Resource.String.s_ok), false, true);
            }
        }

        public override void OnAttach(Context context)
        {
            base.OnAttach(context);
            // Only a parent fragment implementing IMessageChildViews becomes the listener;
            // otherwise _listener stays null and a successful refresh notifies no one.
            if (ParentFragment is IMessageChildViews)
            {
                _listener = ParentFragment as IMessageChildViews;
            }
        }
    }
}
