/*
 * Shows one assignment type's dashboard as three linked lists: course type tabs, status tabs built
 * from FetchDashboardData, and the assignments under the selected status. Choosing a course tab
 * queries the database again, while choosing a status tab only swaps the list over data that is
 * already loaded. Sync notifications and product updates query again with the current selections.
 * Taps from all three adapters arrive at OnShelfItemClicked, which handles the tab codes itself
 * and turns an assignment tap into a training plan, details or product open through
 * IPCBaseFragment. The assignment type travels in Arguments, so the fragment is created with
 * GetInstance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using lorvora.Droid.Portal.Fragments;
using lorvora.Droid.Theme.Two.Adapters;
using ZalnoFen;
using ZalnoFen.Enumerations;
using ZalnoFen.Model;
using ZalnoFen.Model.Home;
using ZalnoFen.offline;

namespace lorvora.Droid.Theme.Two.Fragments
{
    /// <summary>
    /// Dashboard assignments tab for one assignment type (the user's own or enrolled): course
    /// type tabs, status tabs with their counts, and the assignment cards of the chosen status.
    /// A card tap opens its product through the base fragment.
    /// </summary>
    public class MyAssignments : IPCBaseFragment
    {
        private const string ASSIGNMENT_TYPE = "assignmentType";
        /// <summary>
        /// Code that AssignmentTabsAdapter reports when a status tab is chosen.
        /// </summary>
        private const int STATUS_TAB_CLICK = 10;

        /// <summary>
        /// Set from Arguments in OnCreate, which runs before OnViewCreated queries with it.
        /// </summary>
        private int _assignmentType;
        private CourseTabTypes _courseTab = CourseTabTypes.ALL;
        /// <summary>
        /// Starts at 0 and is cast to CourseCardTypes when shown. It keeps its value across course
        /// tab changes and reloads.
        /// </summary>
        private int _selectedCard;
        /// <summary>
        /// Keyed by status. ShowSelectedCard indexes it directly, so it must hold an entry for the
        /// selected status.
        /// </summary>
        private Dictionary<CourseCardTypes, List<Assignment>> _dashboardData;
        private RecyclerView _cardTabs;
        private RecyclerView _assignmentsList;
        private TextView _emptyText;

        public static MyAssignments GetInstance(int assignmentType)
        {
            MyAssignments fragment = new MyAssignments();
            Bundle bundle = new Bundle();
            bundle.PutInt(ASSIGNMENT_TYPE, assignmentType);
            fragment.Arguments = bundle;
            return fragment;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            _assignmentType = Arguments.GetInt(ASSIGNMENT_TYPE);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.fragment_my_assignments, container, false);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            RecyclerView courseTabs = view.FindViewById<RecyclerView>(Resource.Id.course_tabs_recycler);
            _cardTabs = view.FindViewById<RecyclerView>(Resource.Id.card_tabs_recycler);
            _assignmentsList = view.FindViewById<RecyclerView>(Resource.Id.assignments_recycler);
            _emptyText = view.FindViewById<TextView>(Resource.Id.assignments_empty_text);
            courseTabs.SetLayoutManager(new LinearLayoutManager(Context, LinearLayoutManager.Horizontal, false));
            _cardTabs.SetLayoutManager(new LinearLayoutManager(Context, LinearLayoutManager.Horizontal, false));
            _assignmentsList.SetLayoutManager(new LinearLayoutManager(Context));
            // One tab is created for each defined CourseTabTypes value, with _courseTab marked as
            // selected.
            List<CourseTabTypes> courseTabTypes = Enum.GetValues(typeof(CourseTabTypes)).Cast<CourseTabTypes>().ToList();
            courseTabs.SetAdapter(new AssignmentCourseTabsAdapter(Context, courseTabTypes, this, _courseTab));
            LoadAssignments();
        }

        private void LoadAssignments()
        {
            // Sync callbacks can arrive before the views exist. They are ignored then, because
            // OnViewCreated calls this method once the views are set.
            if (_cardTabs == null)
            {
                return;
            }
            _dashboardData = DBService.GetDB().FetchDashboardData(_courseTab, _assignmentType);
            // The same _selectedCard is passed again, so the same status stays selected in the
            // newly loaded data.
            _cardTabs.SetAdapter(new AssignmentTabsAdapter(Context, _dashboardData, this, _selectedCard, _assignmentType));
            ShowSelectedCard();
        }

        private void ShowSelectedCard()
        {
            List<Assignment> assignments = _dashboardData[(CourseCardTypes)_selectedCard];
            _assignmentsList.SetAdapter(new AssignmentsAdapter(Context, assignments, this, CommonUtils.TAB_ASSIGNED));
            _emptyText.Visibility = assignments.Count == 0 ? ViewStates.Visible : ViewStates.Gone;
        }

        public override void OnSyncNotificationReceived(string eventName, APIResponseStatus status, int count)
        {
            LoadAssignments();
        }

        public override void UpdateSyncedProductDetails(Product product)
        {
            LoadAssignments();
        }

        public override void OnShelfItemClicked(object obj, int viewType, object view = null)
        {
            // Status tabs pass their index as a boxed int. Only the list changes; nothing is read
            // from the database again.
            if (viewType == STATUS_TAB_CLICK)
            {
                _selectedCard = (int)obj;
                ShowSelectedCard();
                return;
            }
            if (viewType == ItemType.Tabs)
            {
                // A course tab reloads everything because the status tabs and their lists depend
                // on the course type.
                _courseTab = (CourseTabTypes)obj;
                LoadAssignments();
                return;
            }
            Assignment assignment = obj as Assignment;
            if (assignment == null)
            {
                base.OnShelfItemClicked(obj, viewType, view);
                return;
            }
            // The training plan route is taken only when the plan exists locally. Otherwise the
            // tap falls through to the product lookup below, with the same view type.
            if (viewType == Interface.ItemViewType.TP_CLICK && DBService.GetDB().GetTrainingPlan(assignment.TrainingPlanId) is TrainingPlan plan)
            {
                // The plan screen reads its assignment (and so the session) from the bundle.
                Bundle planBundle = new Bundle();
                planBundle.PutInt("assignmentId", assignment.AssignmentNumber);
                base.OnShelfItemClicked(plan, viewType, planBundle);
                return;
            }
            // When the product is missing from the local database, a generic error toast is shown
            // and nothing opens.
            Product product = DBService.GetDB().GetProduct(assignment.ProductId);
            if (product == null)
            {
                Toast.MakeText(Context, Resources.GetString(Resource.String.generic_error), ToastLength.Long).Show();
                return;
            }
            if (viewType == CommonUtils.VIEW_START_DETAILS)
            {
                // Details read the section and the assignment from a bundle.
                Bundle bundle = new Bundle();
                // The view slot carries a section id as a boxed int when the card supplies one.
                // Any other value gives section 0.
                bundle.PutInt("sectionId", view is int ? (int)view : 0);
                bundle.PutInt("assignmentId", assignment.AssignmentNumber);
                base.OnShelfItemClicked(product, viewType, bundle);
                return;
            }
            // The assignment in the view slot tells the base fragment which attempt to open.
            base.OnShelfItemClicked(product, viewType, assignment);
        }
    }
}
