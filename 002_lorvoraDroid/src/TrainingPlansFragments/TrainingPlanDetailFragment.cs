/*
 * Shows one training plan's assignments, grouped into tabs by CourseCardTypes, above two progress
 * bars and doughnut views for standalone and training-program completion. OnCreate reads the plan
 * and assignment ids from Arguments and loads _assignment; its SessionName is then used by every
 * database query here, so OnCreate must run before any view is built. Taps from the tab adapter
 * (code 10) and from assignment cards all arrive in OnShelfItemClicked. A local broadcast receiver
 * is registered in OnResume and unregistered in OnPause; while registered, sync events either
 * reload the page from the database or only rebind the cards on screen.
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
using System.Collections.Generic;
using lorvora.Droid.Receivers;
using lorvora.Droid.Interface;
using AndroidX.LocalBroadcastManager.Content;
using lorvora.Droid.Activities;
using ZalnoFen.Model;
using static ZalnoFen.Sync;
using ZalnoFen.Model.Home;
using Product = ZalnoFen.Model.Home.Product;
using lorvora.Droid.TrainingPlansFragments.Adapter;

namespace lorvora.Droid.TrainingPlansFragments
{
    public class TrainingPlanDetailFragment : IPCBaseFragment, AndroidX.SwipeRefreshLayout.Widget.SwipeRefreshLayout.IOnRefreshListener
    {
        View view;
        private SyncStatusReceiver _syncStatusReceiver;
        private TextView _errorText;
        private TextView _lableStanAloneCount;
        private TextView _lableTainingProgramCount;
        private View _doughnutChart;
        private View _StandaloneDoughnut;
        private View _trainingProgramDoughnut;
        private Dictionary<CourseCardTypes, List<Assignment>> _dashboardData;
        private SwipeRefreshLayout _swipeRefreshLayout;
        RecyclerView _tabsView;
        RecyclerView _trainingPlanView;
        private bool _receiverRegistered = false;
        /// <summary>
        /// LastAttempt of the assignment last opened with code 1; UpdateSyncedProductDetails
        /// compares against it to choose between refreshing one card and reloading the page.
        /// </summary>
        private int _previousAttempt = 0;
        TrainingPlanTabsAdapter _tabsAdapter;
        AssignmentsAdapter _trainingPlanAssignmentsAdapter;
        ProgressBar _standAloneProgressBar;
        ProgressBar _trainigProgramProgressBar;
        int _trainingPlanid;
        private int _assignmentId;
        /// <summary>
        /// Starts at -1, so the first SetTabsView call passes -1 to GetFirstVisibleTab as the
        /// current selection.
        /// </summary>
        private CourseCardTypes _selectedCardIndex = (CourseCardTypes)(-1);

        /// <summary>
        /// The ids are stored in Arguments rather than in fields, so they are still there when
        /// Android recreates the fragment and OnCreate reads them back.
        /// </summary>
        public static TrainingPlanDetailFragment GetInstance(int trainingPlanid,int _assignmentId)
        {
            var modelFragment = new TrainingPlanDetailFragment();
            var bundle = new Bundle();
            bundle.PutInt(FragmentArgumentKeys.TRAINING_PLAN_ID, trainingPlanid);
            bundle.PutInt(FragmentArgumentKeys.ASSIGNMENT_ID, _assignmentId);
            modelFragment.Arguments = bundle;
            return modelFragment;
        }
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            if (_syncStatusReceiver == null)
            {
                _syncStatusReceiver = new SyncStatusReceiver(this);
            }
            _trainingPlanid = this.Arguments.GetInt(FragmentArgumentKeys.TRAINING_PLAN_ID);
            _assignmentId = this.Arguments.GetInt(FragmentArgumentKeys.ASSIGNMENT_ID);
            _assignment = DBService.GetDB().GetAssignment(_assignmentId);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The data is fetched first because SetTabsView and SetAssignmentsView index
            // _dashboardData. The views are looked up before the layout managers and adapters are
            // attached to them.
            view = inflater.Inflate(Resource.Layout.training_plan_tab_details, container, false);
            FetchTabDetailsData();
            SetViewElements(view);
            SetLayoutManagers();
            SetTabsView();
            SetAssignmentsView();
            SetProgressStatus();
            return view;
        }

        private void SetProgressStatus()
        {
            TrainingPlanStatus status = DBService.GetDB().GetTrainigPlanStatus(_trainingPlanid, _assignment.SessionName);
            // Example: 3 of 4 training-program items done gives 75. 2 of 3 gives 66.67, which the
            // int cast truncates to 66. The same local variable is then reused for the standalone
            // bar.
            double standaloneCompletedPercent = ((double)status.trainingProgramCompletedCount / (double)status.trainingProgramCount) * 100;
            _trainigProgramProgressBar.Progress = (int)standaloneCompletedPercent;
            standaloneCompletedPercent = ((double)status.standAloneCompletedCount / (double)status.standAloneCount) * 100;
            _standAloneProgressBar.Progress = (int)standaloneCompletedPercent;
            _lableStanAloneCount.Text = status.standAloneCompletedCount+" \nCompleted";
            _lableTainingProgramCount.Text = status.trainingProgramCompletedCount+" \nCompleted";
            // Each doughnut and its count label are hidden when that category has no completions.
            // The whole chart is hidden only when both counts are zero.
            _trainingProgramDoughnut.Visibility = status.trainingProgramCompletedCount == 0 ? ViewStates.Gone : ViewStates.Visible;
            _StandaloneDoughnut.Visibility = status.standAloneCompletedCount == 0 ? ViewStates.Gone : ViewStates.Visible;
            _doughnutChart.Visibility = status.standAloneCompletedCount == 0 && status.trainingProgramCompletedCount == 0 ? ViewStates.Gone : ViewStates.Visible;
            _lableTainingProgramCount.Visibility =  status.trainingProgramCompletedCount == 0 ? ViewStates.Gone : ViewStates.Visible;
            _lableStanAloneCount.Visibility = status.standAloneCompletedCount == 0 ? ViewStates.Gone : ViewStates.Visible;
        }

        public void fetchData()
        {
            // Progress is read straight from the database using the plan id and session name, so
            // it does not depend on the _dashboardData fetched next.
            SetProgressStatus();
            FetchTabDetailsData();
            SetLayoutManagers();
            SetTabsView();
            SetAssignmentsView();
        }

        public override void OnResume()
        {
            base.OnResume();
            fetchData();
            // Paired with UnregisterSyncReceiver in OnPause, so sync events are handled only while
            // the fragment is resumed.
            RegisterSyncReceiver();
        }

        void SetViewElements(View view)
        {
            _errorText = (TextView)view.FindViewById(Resource.Id.myCoursesErrorText);
            _swipeRefreshLayout = (SwipeRefreshLayout)view.FindViewById(Resource.Id.mySwipeRefreshLayout);
            _swipeRefreshLayout.SetOnRefreshListener(this);
            _tabsView = (RecyclerView)view.FindViewById(Resource.Id.rvCourseTabs);
            _trainingPlanView = (RecyclerView)view.FindViewById(Resource.Id.rvCourseDetails);
            _trainigProgramProgressBar = (ProgressBar)view.FindViewById(Resource.Id.training_program_progress_bar);
            _standAloneProgressBar = (ProgressBar)view.FindViewById(Resource.Id.standalone_progress_bar);
            _lableStanAloneCount = (TextView)view.FindViewById(Resource.Id.standalone_count);
            _lableTainingProgramCount = (TextView)view.FindViewById(Resource.Id.training_program_count);
            _doughnutChart = view.FindViewById(Resource.Id.doughnut_chart);
            _StandaloneDoughnut = view.FindViewById(Resource.Id.standalone_doughnut);
            _trainingProgramDoughnut = view.FindViewById(Resource.Id.training_program_doughnut);
        }

        internal void Reload()
        {
        }

        private void SetLayoutManagers()
        {
            _tabsView.SetLayoutManager(new LinearLayoutManager(Context, LinearLayoutManager.Horizontal, false));
            _trainingPlanView.SetLayoutManager(new LinearLayoutManager(Context, LinearLayoutManager.Vertical, false));
        }

        private void SetTabsView()
        {
            // Adapters are recreated with the chosen index, and the strip scrolls so that tab is
            // on screen.
            _selectedCardIndex = ZalnoFen.CommonUtils.GetInstance().GetFirstVisibleTab(_dashboardData,(int)_selectedCardIndex);
            _tabsAdapter = new TrainingPlanTabsAdapter(Context, _dashboardData, this, (int)_selectedCardIndex);
            _tabsView.SetAdapter(_tabsAdapter);
            _tabsView.ScrollToPosition((int)_selectedCardIndex);
        }

        private void FetchTabDetailsData()
        {
            _dashboardData = DBService.GetDB().FetchAssignmentsForTrainingPlan(_trainingPlanid,_assignment.SessionName);
        }

        private void SetAssignmentsView()
        {
            // Each call builds a new adapter over only the selected tab's list. A key missing from
            // _dashboardData throws here.
            _trainingPlanAssignmentsAdapter = new AssignmentsAdapter(Context, _dashboardData[_selectedCardIndex], this, 2);
            _trainingPlanView.SetAdapter(_trainingPlanAssignmentsAdapter);
        }

        /// <summary>
        /// The sync result comes later through OnSyncNotificationReceived; the call below only sets
        /// the spinner and message for the current state.
        /// </summary>
        public void OnRefresh()
        {
            CommonUtils.GetInstance().InitiateSync();
            SetErrorProgressStatus();
        }

        void SetErrorProgressStatus()
        {
            // A tab with items never shows the message, whatever the sync state.
            if (_dashboardData[_selectedCardIndex].Count != 0)
            {
                _swipeRefreshLayout.Refreshing = false;
                _errorText.Visibility = ViewStates.Gone;
                return;
            }
            // Past the early return the list is empty, so the Count == 0 tests below always hold
            // and the branch is chosen by USER_ASSIGNMENTS_SYNC_STATUS alone. Any status not
            // matched below leaves the spinner and message as they were.
            if(_dashboardData[_selectedCardIndex].Count == 0 && USER_ASSIGNMENTS_SYNC_STATUS == SyncStatus.IN_PROGRESS)
            {
                _swipeRefreshLayout.Refreshing = true;
                _errorText.Visibility = ViewStates.Visible;
                _errorText.Text = Resources.GetString(Resource.String.syncing_assignments_lbl);
            }
            else if(_dashboardData[_selectedCardIndex].Count == 0 && USER_ASSIGNMENTS_SYNC_STATUS == SyncStatus.FAILED || USER_ASSIGNMENTS_SYNC_STATUS == SyncStatus.CANCELLED)
            {
                _swipeRefreshLayout.Refreshing = false;
                _errorText.Visibility = ViewStates.Visible;
                _errorText.Text = Resources.GetString(Resource.String.failed_retry_lbl);
            }
            else if(_dashboardData[_selectedCardIndex].Count == 0 && USER_ASSIGNMENTS_SYNC_STATUS == SyncStatus.SUCCESS)
            {
                _swipeRefreshLayout.Refreshing = false;
                _errorText.Visibility = ViewStates.Visible;
                _errorText.Text = Resources.GetString(Resource.String.syncing_assignments_lbl);
            }
        }
        public override void OnShelfItemClicked(object obj, int viewType, object view = null)
        {
            // Code 1001 rebuilds the tab strip and list from the data already held, without
            // querying the database.
            if (viewType == 1001)
            {
                SetTabsView();
                SetAssignmentsView();
                SetErrorProgressStatus();
                return;
            }
            else if(viewType == 10)
            {
                _selectedCardIndex = (CourseCardTypes)obj;
                SetAssignmentsView();
                SetErrorProgressStatus();
                return;
            }
            var bundle = new Bundle();
            // For an assignment, obj is replaced by its product. For code 8 with a training
            // program id and name, the training program's product is used instead. A null result
            // falls into the toast branch below.
            if (obj is Assignment)
            {
                _assignment = obj as Assignment;
                if(viewType == 1)
                {
                    // Saved so a later product-sync callback can tell whether this attempt count
                    // changed.
                    _previousAttempt = _assignment.LastAttempt;
                }
                obj = DBService.GetDB().GetProduct(_assignment.ProductId);
                if (obj != null && _assignment.TrainingProgramId > 0 && !string.IsNullOrEmpty(_assignment.TrainingProgramName) && viewType == 8)
                {
                    obj = DBService.GetDB().GetProduct(_assignment.TrainingProgramId);
                }
            }            
            if (obj == null)
            {
                // The toast explains why the course can't open: a product sync is still running,
                // or the course has not been synced yet.
                if (ALL_PRODUCTS_SYNC_STATUS == SyncStatus.IN_PROGRESS || INSTITUTION_PRODUCTS_SYNC_STATUS == SyncStatus.IN_PROGRESS)
                {
                    Android.Widget.Toast.MakeText(Context, Resources.GetString(Resource.String.sync_status_content), ToastLength.Long).Show();
                }
                else
                {
                    Android.Widget.Toast.MakeText(Context, Resources.GetString(Resource.String.course_yet_to_be_synchronized), ToastLength.Long).Show();
                }
                return;
            }
            // Code 8 opens the training program screen instead of going to the base handler, but
            // only once that program is synced locally.
            if (obj != null && _assignment.TrainingProgramId > 0 && !string.IsNullOrEmpty(_assignment.TrainingProgramName) && viewType == 8)
            {
                if (DBService.GetDB().IsTrainingProgramSynced(_assignment.TrainingProgramId))
                {
                    var trainingProgramDetails = new Intent(this.Activity, typeof(TrainingProgramDetailsActivity));
                    trainingProgramDetails.PutExtra("TrainingProgramId", _assignment.TrainingProgramId);
                    trainingProgramDetails.PutExtra("SessionName", _assignment.SessionName);
                    StartActivity(trainingProgramDetails);
                }
                else
                {
                    if (ALL_PRODUCTS_SYNC_STATUS == SyncStatus.IN_PROGRESS || INSTITUTION_PRODUCTS_SYNC_STATUS == SyncStatus.IN_PROGRESS)
                    {
                        Android.Widget.Toast.MakeText(Context, Resources.GetString(Resource.String.sync_status_content), ToastLength.Long).Show();
                    }
                    else
                    {
                        Android.Widget.Toast.MakeText(Context, Resources.GetString(Resource.String.course_yet_to_be_synchronized), ToastLength.Long).Show();
                    }
                }
                return;
            }
            if (viewType == 2)
            {
                // For code 2, view is swapped for a bundle holding the section id (0 unless view
                // is an int) and the assignment number before it goes to the base handler.
                bundle.PutInt("sectionId", (view is int) ? (int)view : 0);
                bundle.PutInt("assignmentId", _assignment.AssignmentNumber);
                view = bundle;
            }
            base.OnShelfItemClicked(obj, viewType, view);
        }

        private void RegisterSyncReceiver()
        {
            // The flag prevents a second registration of the same receiver when OnResume runs
            // again without an OnPause in between.
            if (!_receiverRegistered)
            {
            _receiverRegistered = true;
            var intentFilter = new IntentFilter();
            intentFilter.AddAction("com.dorvanor.ipchealth.assignments_sync_broadcast");
            intentFilter.AddAction("com.dorvanor.ipchealth.sync_completed");
            LocalBroadcastManager.GetInstance(Context).RegisterReceiver(_syncStatusReceiver, intentFilter);
        }
        }

        private void UnregisterSyncReceiver()
        {
            _receiverRegistered = false;
            LocalBroadcastManager.GetInstance(Context).UnregisterReceiver(_syncStatusReceiver);
        }
        
        public override void OnSyncNotificationReceived(string eventName, APIResponseStatus status, int count)
        {
            // The receiver's callback is posted to the UI thread because every branch touches
            // views.
            Activity.RunOnUiThread(() =>
            {
                // Sync completion only stops the spinner; it does not reload data.
                if (string.Equals(eventName, "com.dorvanor.ipchealth.sync_completed"))
                {
                    _swipeRefreshLayout.Refreshing = false;
                    return;
                }
                _swipeRefreshLayout.Refreshing = false;
                // An assignment sync that reported at least one item reloads the whole page. A
                // count of 0 only stops the spinner.
                if (string.Equals(eventName, "com.dorvanor.ipchealth.assignments_sync_broadcast") && count > 0)
                {
                    FetchDataAndUpdateUI();
                }
                else if (string.Equals(eventName, "com.dorvanor.ipchealth.products_sync_broadcast") || string.Equals(eventName, "com.dorvanor.ipchealth.institution_products_sync_broadcast"))
                {
                    UpdateImageForVisibleCells();
                }
            });
        }

        private void FetchDataAndUpdateUI()
        {
            ReloadPageData();
        }

        void UpdateImageForVisibleCells()
        {
            // Only the rows on screen are rebound. Example: rows 3 to 7 visible gives start 3 and
            // count 7 - 3 + 1 = 5, with payload 1 so the adapter can do a partial rebind.
            if (_trainingPlanAssignmentsAdapter != null && _dashboardData[_selectedCardIndex] != null )
            {
                var layoutManager = (LinearLayoutManager)_trainingPlanView.GetLayoutManager();
                int topPosition = layoutManager.FindFirstVisibleItemPosition();
                int bottomPosition = layoutManager.FindLastVisibleItemPosition();
                _trainingPlanAssignmentsAdapter.NotifyItemRangeChanged(topPosition, bottomPosition - topPosition + 1, 1);
            }
        }

        void UpdateAssignmentCard(Assignment assignment, int productId)
        {
            // The product must belong to an assignment in the selected tab. The card at that
            // assignment's index is then rebound with payload 2.
            if (_trainingPlanAssignmentsAdapter != null && _dashboardData[_selectedCardIndex].Find(item => item.ProductId == productId) != null)
            {
                _trainingPlanAssignmentsAdapter.NotifyItemChanged(_dashboardData[_selectedCardIndex].IndexOf(assignment), 2);
            }
        }

        public override void UpdateSyncedProductDetails(Product product)
        {
            Activity.RunOnUiThread(() =>
            {
                var assignment = ZalnoFen.Helper.AssignmentHelper.GetRelevantAssignment(product);
                if(assignment == null)
                    return;
                // An unchanged attempt count only redraws the one card; a changed count reloads
                // every tab from the database.
                if (_previousAttempt == assignment.LastAttempt)
                    UpdateAssignmentCard(assignment, product.ProductId);
                else
                    ReloadPageData();
            });
        }

        private void ReloadPageData()
        {
            // Progress bars are not redrawn here; only fetchData also calls SetProgressStatus.
            FetchTabDetailsData();
            SetTabsView();
            SetAssignmentsView();
            SetErrorProgressStatus();
        }

        public override void FetchDataFromCloud()
        {
            // Same as a swipe refresh: start a sync, then show the state for the current tab.
            CommonUtils.GetInstance().InitiateSync();
            SetErrorProgressStatus();
        }

        public override void OnPause()
        {
            base.OnPause();
            UnregisterSyncReceiver();
        }
    }
}
