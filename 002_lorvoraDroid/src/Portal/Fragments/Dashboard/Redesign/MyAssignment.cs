/*
 * Shows the assignments dashboard: summary cards per course card type, a credits line, a monthly
 * leaderboard rank, and two assignment lists, one for the next ten days and one for everything
 * else. OnViewCreated reads data from the local database first, then builds views and adapters in
 * a fixed order, because the adapters are given the fetched dictionaries. Choosing a summary card
 * reloads both lists for that type. Sync broadcasts received while the fragment is resumed refresh
 * the counts, credits, rank and list contents. Item clicks resolve a Product and pass it to the
 * base fragment, and swipe-to-refresh starts a sync whose notification stops the spinner.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using AndroidX.SwipeRefreshLayout.Widget;
using AndroidX.RecyclerView.Widget;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using lorvora.Droid.Helpers;
using lorvora.Droid.Portal.Activities;
using lorvora.Droid.Portal.Adapters.Redesign;
using lorvora.Droid.Portal.Fragments;
using lorvora.Droid.Portal.ItemDecoration;
using lorvora.Droid.Receivers;
using ZalnoFen;
using ZalnoFen.Enumerations;
using ZalnoFen.Helper;
using ZalnoFen.Model;
using ZalnoFen.Model.Dashboard;
using ZalnoFen.Model.Home;
using ZalnoFen.offline;
using ZalnoFen.ViewModel;
using Newtonsoft.Json;

namespace lorvora.Droid.Portal.Fragments.Dashboard.Redesign

{
    public class MyAssignment : IPCBaseFragment, SwipeRefreshLayout.IOnRefreshListener
    {
        private int _statsCellWidth, _spacing;
        private TextView _actualCreditsTxt, _maxCreditsTxt, _dividerTxt;
        private ImageView _navigationImg;
        private RecyclerView _summaryView;
        private RecyclerView _tenDaysView;
        private RecyclerView _everythingElseView;
        private ScrollView _container;

        /// <summary>
        /// Card type whose assignments fill the two lists; changed only by a summary card click
        /// that has a positive count.
        /// </summary>
        private CourseCardTypes _selectedCard = CourseCardTypes.ASSIGNED_TO_ME;

        private ErrorLayoutHandler _errorLayoutHandler;

        private LinearLayout _creditLayoutView;
        private RelativeLayout _dashboardLeaderBoard;

        public RelativeLayout DashboardLeaderBoard { get => _dashboardLeaderBoard; set => _dashboardLeaderBoard = value; }

        private AssignmentsSummaryAdapter _summaryAdapter;
        private AssignmentsListAdapter _tenDaysViewAdapter;
        private AssignmentsListAdapter _everythingElseAdapter;
        /// <summary>
        /// Assignments for the selected card type, keyed by section; every list method indexes both
        /// COURSES_FOR_NEXT_TEN and EVERYTHING_ELSE directly.
        /// </summary>
        private Dictionary<DashCategories, List<Assignment>> _filteredAssignments;
        /// <summary>
        /// Number of assignments per card type, used to reject selection of a card whose count is
        /// zero.
        /// </summary>
        private Dictionary<CourseCardTypes, int> _summaryData;
        List<ZalnoFen.Model.Dashboard.UserAssignmentStatusSummary> _creditListdata;
        private bool _titlesEnabled;
        Product product;
        private LeaderBoardView leaderboard = new LeaderBoardView();
        private bool _receiverRegistered;
        private SyncStatusReceiver _syncStatusReceiver;
        /// <summary>
        /// The credit fields are set from the first credit summary row; they remain 0 when there is
        /// no row, which blocks the credits click.
        /// </summary>
        int _actualcredit;
        int _maxcredit;
        private TextView _leaderboardMonthTxt;
        private TextView _leaderboardHeader;
        private TextView _rankText;
        private TextView _leaderboardRankTxt;
        private RelativeLayout _leaderboardLayoutView;


        List<LeaderBoard> _leaderboardListdata;
        /// <summary>
        /// Text for the leaderboard rank line, either an ordinal with "Rank" appended or the
        /// no-rank string.
        /// </summary>
        private string _rank;
        JsonSerializerSettings settingsJson;
        /// <summary>
        /// LastAttempt of the assignment last opened with viewType 1; UpdateSyncedProductDetails
        /// compares it to decide between refreshing one card and reloading everything.
        /// </summary>
        int _previousAttempt;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Created once and reused across pause/resume, so register and unregister always act
            // on the same receiver instance.
            if (_syncStatusReceiver == null)
            {
                _syncStatusReceiver = new SyncStatusReceiver(this);
            }
            // Only needs resources and display metrics, so the width is ready before OnViewCreated
            // builds the summary adapter.
            CalculateSummaryCardWidth();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.my_assignments_info, container, false);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            // Must run before SetSummaryView and SetSectionAdapters, which pass _summaryData and
            // _filteredAssignments to their adapters.
            FetchOfflineData();
            leaderboard.Execute();

            // Finds every view and wires the listeners; the Set* calls after it write to these
            // views, so it must come first.
            SetupViewElements(view);
            SetRecyclerDecorations();

            SetSummaryView();
            SetCreditSummaryView();
            SetLaderBoardSummaryView();
            SetCategoryLayoutManger();
            SetSectionAdapters();

            HandleSectionVisibility();
            SetErrorProgressStatus();
        }

        private void SetLaderBoardSummaryView()
        {
            // Acts as a found flag: after the first entry whose Name matches, later entries are
            // skipped and _rank keeps that match.
            int ownRankFound = 0;
            // Full month name in the current culture, used as the prefix of the month label.
            string month = DateTime.Now.ToString("MMMM");

            settingsJson = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore, MissingMemberHandling = MissingMemberHandling.Ignore };

            if (DBService.GetDB().FetchAllLeaderDetails() != null){
                // The stored record's data string is JSON parsed into leaderboard rows; null
                // values and unknown members are ignored.
                _leaderboardListdata = JsonConvert.DeserializeObject<List<LeaderBoard>>(DBService.GetDB().FetchAllLeaderDetails().data, settingsJson);
            }

            if (_leaderboardListdata != null && _leaderboardListdata.Count != 0)
            {
                for (int i = 0; i < _leaderboardListdata.Count; i++)
                {
                    // Each entry before a match resets _rank to the no-rank text, so when no name
                    // matches the label shows no rank.
                    if (ownRankFound == 0)
                    {
                        if (_leaderboardListdata[i].Name == Resources.GetString(Resource.String.name))
                        {
                            _rank = _leaderboardListdata[i].Rank.ToString();
                            // The numeric rank becomes an ordinal, e.g. rank 3 gives the ordinal
                            // form of 3, and " Rank" is then appended.
                            _rank = CommonUtils.GetOrdinality(int.Parse(_rank));
                            _rank = _rank + " " + "Rank";
                            ownRankFound = 1;
                        }else { _rank = Resources.GetString(Resource.String.no_Rank); }
                    }
                } 
                _leaderboardRankTxt.Text = _rank.ToString();
            }else{
                _leaderboardRankTxt.Text = Resources.GetString(Resource.String.no_Rank);
            }

            _leaderboardMonthTxt.Text = month + " " + Resources.GetString(Resource.String.sub);
        }

        public override void OnPause()
        {
            base.OnPause();
            // Paired with RegisterSyncReceiver in OnResume, so broadcasts are only handled while
            // the fragment is in the foreground.
            UnregisterSyncReceiver();
        }

        public override void OnResume()
        {
            base.OnResume();
            RegisterSyncReceiver();
            // The rank label is rebuilt on every resume so it reflects the stored leaderboard
            // data.
            leaderboard.Execute();
            SetLaderBoardSummaryView();
        }

        #region Setup View

        private void CalculateSummaryCardWidth()
        {
            int noOfCols = Resources.GetInteger(Resource.Integer.summary_columns);
            _spacing = (int)Resources.GetDimension(Resource.Dimension.dashboard_item_spacing);
            Android.Util.DisplayMetrics matrics = Resources.DisplayMetrics;
            // The card width takes 90% of the screen width, minus the gaps between columns, and
            // divides it by the column count. Example: 1080 px wide, 16 px spacing and 2 columns
            // give (972 - 16) / 2 = 478 px.
            _statsCellWidth = (int)((0.9f * matrics.WidthPixels - _spacing * (noOfCols - 1)) / noOfCols);
        }

        private void SetupViewElements(View view)
        {
            _summaryView = view.FindViewById<RecyclerView>(Resource.Id.summary_view);
            _tenDaysView = view.FindViewById<RecyclerView>(Resource.Id.ten_days_view);
            _everythingElseView = view.FindViewById<RecyclerView>(Resource.Id.everything_else_view);
            _container = view.FindViewById<ScrollView>(Resource.Id.container);

            _creditLayoutView = view.FindViewById<LinearLayout>(Resource.Id.creditLayoutLinear);
            // DashboardLeaderBoard and _leaderboardLayoutView are looked up from the same view id.
            DashboardLeaderBoard = view.FindViewById<RelativeLayout>(Resource.Id.leaderboardLayoutRelative);
            _leaderboardLayoutView = view.FindViewById<RelativeLayout>(Resource.Id.leaderboardLayoutRelative);

            _actualCreditsTxt = view.FindViewById<TextView>(Resource.Id.tv_actual_credits);

            _navigationImg = view.FindViewById<ImageView>(Resource.Id.navigationImg);

            _leaderboardHeader = view.FindViewById<TextView>(Resource.Id.tv_leaderboard_header);
            _leaderboardMonthTxt = view.FindViewById<TextView>(Resource.Id.tv_month);
            _leaderboardRankTxt = view.FindViewById<TextView>(Resource.Id.tv_actual_rank);


            _errorLayoutHandler = new ErrorLayoutHandler(view.FindViewById(Resource.Id.errorLayout), _container, this);

            _swipeRefreshLayout = view.FindViewById<SwipeRefreshLayout>(Resource.Id.swipeRefreshLayout);
            _swipeRefreshLayout.SetOnRefreshListener(this);

            // Opens the full credits screen only when both actual and max credits are positive;
            // this matches the case where SetCreditSummaryView keeps the arrow visible.
            _creditLayoutView.Click += (sender, e) =>
            {
                if (_actualcredit > 0 && _maxcredit > 0)
                {
                    Intent intent = new Intent(Activity, typeof(CreditViewAll));
                    Activity.StartActivity(intent);
                }
            };

            _leaderboardLayoutView.Click += (sender, e) =>
            {
                Intent intent = new Intent(Activity, typeof(LeaderBoardDetailsActivity));
                Activity.StartActivity(intent);
            };
        }

        private void SetRecyclerDecorations()
        {
            // The same spacing used in the card width calculation is applied between items of all
            // three lists.
            _summaryView.AddItemDecoration(new EqualSpacingItemDecoration(_spacing));
            _tenDaysView.AddItemDecoration(new EqualSpacingItemDecoration(_spacing));
            _everythingElseView.AddItemDecoration(new EqualSpacingItemDecoration(_spacing));
        }

        private void SetSummaryView()
        {
            // Orientation 0 is horizontal, so the summary cards scroll sideways.
            _summaryView.SetLayoutManager(new LinearLayoutManager(Context, 0, false));
            _summaryAdapter = new AssignmentsSummaryAdapter(Context, _statsCellWidth, this, _summaryData);
            _summaryView.SetAdapter(_summaryAdapter);
        }

        private void SetCreditSummaryView()
        {
            _creditListdata = DBService.GetDB().FetchAssignmentsCriditSummaryDetails();
            if (_creditListdata == null || _creditListdata.Count <= 0)
            {
                _actualCreditsTxt.Text = Resources.GetString(Resource.String.no_credits);
                _navigationImg.Visibility = ViewStates.Invisible;
            }
            else
            {
                // Only the first row of the credit summary is shown.
                _actualcredit = _creditListdata[0].ActualCredit;
                _maxcredit = _creditListdata[0].MaxCredit;

                // Max credits of zero or less means no credits; this takes priority over the
                // actual credit value.
                if (_maxcredit <= 0)
                {
                    _actualCreditsTxt.Text = Resources.GetString(Resource.String.no_credits);
                    _navigationImg.Visibility = ViewStates.Invisible;
                }
                else if (_actualcredit <= 0)
                {
                    // With actual credits of 0 or less but max 10, the text is "--" followed by
                    // the fraction resource and "10", and the arrow is hidden.
                    _actualCreditsTxt.Text = "--" + Resources.GetString(Resource.String.CreditsFraction) + _maxcredit.ToString();
                    _navigationImg.Visibility = ViewStates.Invisible;
                }
                else
                {
                    _actualCreditsTxt.Text = _actualcredit.ToString() + Resources.GetString(Resource.String.CreditsFraction) + _maxcredit.ToString();
                }
            }
        }
        private void SetCategoryLayoutManger()
        {
            _tenDaysView.SetLayoutManager(new LinearLayoutManager(Context, LinearLayoutManager.Vertical, false));
            _everythingElseView.SetLayoutManager(new LinearLayoutManager(Context, LinearLayoutManager.Vertical, false));
        }

        private bool EnableTitles(Dictionary<DashCategories, List<Assignment>> filteredAssignments)
        {
            // Section headers are shown only when the next-ten-days list has items; the same flag
            // is passed to both adapters.
            return filteredAssignments[DashCategories.COURSES_FOR_NEXT_TEN].Count != 0;
        }
        #endregion

        #region Data and Error handling

        private void FetchOfflineData()
        {
            _summaryData = DBService.GetDB().FetchAssignmentsSummaryDetails();
            // Replaces the whole section dictionary with the lists for the current card type.
            _filteredAssignments = DBService.GetDB().GetFilteredDashboardAssignments(_selectedCard);
        }

        private void SetErrorProgressStatus()
        {
            // Any assignment in either list counts as success, whatever the sync status.
            if (_filteredAssignments[DashCategories.COURSES_FOR_NEXT_TEN].Count != 0
                || _filteredAssignments[DashCategories.EVERYTHING_ELSE].Count != 0)
            {
                _errorLayoutHandler.HanldeAPIResponse(APIResponseStatus.SUCCESS, false);
            }
            else if (_filteredAssignments[DashCategories.COURSES_FOR_NEXT_TEN].Count == 0
                                            && _filteredAssignments[DashCategories.EVERYTHING_ELSE].Count == 0
                                            && Sync.USER_ASSIGNMENTS_SYNC_STATUS == SyncStatus.IN_PROGRESS)
            {
                // Both lists are empty and the assignments sync is still running, so a loading
                // state is shown instead of an error.
                _errorLayoutHandler.HandleAPILoad();
            }
            else if (_filteredAssignments[DashCategories.COURSES_FOR_NEXT_TEN].Count == 0
                                                        && _filteredAssignments[DashCategories.EVERYTHING_ELSE].Count == 0
                                                        && Sync.USER_ASSIGNMENTS_SYNC_STATUS == SyncStatus.FAILED
                                                        || Sync.USER_ASSIGNMENTS_SYNC_STATUS == SyncStatus.CANCELLED)
            {
                // Both lists are already known to be empty from the first check, so a failed or
                // cancelled sync shows the error layout.
                _errorLayoutHandler.HanldeAPIResponse(APIResponseStatus.ERROR, false);
            }
            else if (_filteredAssignments[DashCategories.COURSES_FOR_NEXT_TEN].Count == 0
                                             && _filteredAssignments[DashCategories.EVERYTHING_ELSE].Count == 0
                                            && Sync.USER_ASSIGNMENTS_SYNC_STATUS == SyncStatus.SUCCESS)
            {
                // An empty result after a successful sync is treated as having no assignments, not
                // as an error.
                _errorLayoutHandler.HandleGeneralMessage(Resources.GetString(Resource.String.no_Assignment));
            }
        }
        #endregion

        #region Adapter interaction
        public override void OnShelfItemClicked(Object obj, int viewType, Object view = null)
        {
            try
            {
                // viewType 3 is a view-all click; obj is the section category, and the selected
                // card type goes with it in the intent.
                if (viewType == 3)
                {
                    DashCategories category = (DashCategories)obj;
                    Intent intent = new Intent(Activity, typeof(lorvora.Droid.Portal.Activities.DashboardViewAll));
                    intent.PutExtra("card_type", (int)category);
                    intent.PutExtra("data", (int)_selectedCard);

                    // The next screen gets defaultTitle true exactly when the next-ten-days list
                    // is empty, which is the same case where EnableTitles hides headers here.
                    bool defaultTitle = _filteredAssignments[DashCategories.COURSES_FOR_NEXT_TEN].Count != 0 ? false : true;
                    intent.PutExtra("defaultTitle", defaultTitle);

                    Activity.StartActivity(intent);
                }
                else if (viewType == 10)
                {
                    CourseCardTypes selectionData = (CourseCardTypes)obj;
                    if (_selectedCard != selectionData)
                    {
                        // Selecting a card with zero assignments leaves the selection unchanged
                        // and plays a zoom animation on the tapped view instead.
                        if (_summaryData[selectionData] > 0)
                        {
                            _selectedCard = selectionData;
                            _summaryAdapter.SetSelectionIndex(_selectedCard);

                            // The lists are reloaded for the new card type before visibility and
                            // adapter data are refreshed, since both read _filteredAssignments.
                            _filteredAssignments = DBService.GetDB().GetFilteredDashboardAssignments(_selectedCard);
                            _titlesEnabled = EnableTitles(_filteredAssignments);
                            HandleSectionVisibility();
                            SetSummarySelectionData();
                        }
                        else
                        {
                            Animation animation = AnimationUtils.LoadAnimation(Activity, Resource.Animation.zoom_in);
                            ((View)view).StartAnimation(animation);
                        }
                    }
                }
                else
                {
                    if (obj is Assignment)
                    {
                        Assignment assignment = obj as Assignment;
                        if(viewType == 1){
                            // Records the attempt count at open time so a later product sync can
                            // tell whether this assignment gained an attempt.
                            _previousAttempt = assignment.LastAttempt;
                        }

                        product = DBService.GetDB().GetProduct(assignment.ProductId);
                    }
                    else if (obj is Product)
                    {
                        product = obj as Product;
                    }

                    // A missing product shows a slow-connection toast while a product sync is in
                    // progress, and a generic error otherwise.
                    if (product == null)
                    {
                        if (Object.Equals(Sync.ALL_PRODUCTS_SYNC_STATUS, SyncStatus.IN_PROGRESS) || Object.Equals(Sync.INSTITUTION_PRODUCTS_SYNC_STATUS, SyncStatus.IN_PROGRESS))
                        {
                            Toast.MakeText(Context, Resources.GetString(Resource.String.slow_wifi_error), ToastLength.Long).Show();
                        }
                        else
                        {
                            Toast.MakeText(Context, Resources.GetString(Resource.String.generic_error), ToastLength.Long).Show();
                        }
                        return;
                    }
                    if (viewType == 2)
                    {
                        Bundle bundle = new Bundle();
                        // For viewType 2, obj is cast to Assignment and view is expected to carry
                        // the section id as an int, falling back to 0. The two ids are packed into
                        // a Bundle that replaces view for the base call.
                        bundle.PutInt("sectionId", (int)(view is int ? (int)view : 0));

                        bundle.PutInt("assignmentId", ((Assignment)obj).AssignmentNumber);
                        view = bundle;
                    }

                    base.OnShelfItemClicked(product, viewType, view);
                }
            }
            catch (Exception)
            {
                // Any exception in the click handling is logged with this event name and shown as
                // a content-not-found dialog; the click then does nothing else.
                CommonUtils.GetInstance().LogEvent("REALM_DETACHED_ROW", new Dictionary<string, string>() { { "MyAssignment", "OnShelfItemClicked" } });
                Utils.ShowDialog(Context, Resources.GetString(Resource.String.error_content_not_found), Resources.GetString(Resource.String.ok), Resources.GetString(Resource.String.cancel), false);
            }
        }

        private void SetSectionAdapters()
        {
            _titlesEnabled = EnableTitles(_filteredAssignments);

            _tenDaysViewAdapter = new AssignmentsListAdapter(Context, _filteredAssignments[DashCategories.COURSES_FOR_NEXT_TEN], this, DashCategories.COURSES_FOR_NEXT_TEN);
            // Both adapters are built with a view-all item type and with header visibility taken
            // from the same _titlesEnabled flag.
            _tenDaysViewAdapter.EnableViewAllItemType(true);
            _tenDaysViewAdapter.ToggleHeader(_titlesEnabled);
            _tenDaysView.SetAdapter(_tenDaysViewAdapter);

            _everythingElseAdapter = new AssignmentsListAdapter(Context, _filteredAssignments[DashCategories.EVERYTHING_ELSE], this, DashCategories.EVERYTHING_ELSE);
            _everythingElseAdapter.EnableViewAllItemType(true);
            _everythingElseAdapter.ToggleHeader(_titlesEnabled);
            _everythingElseView.SetAdapter(_everythingElseAdapter);
        }

        private void HandleSectionVisibility()
        {
            // An empty section is removed from layout (Gone), not just hidden, so it takes no
            // space.
            _tenDaysView.Visibility = _filteredAssignments[DashCategories.COURSES_FOR_NEXT_TEN].Count == 0 ? ViewStates.Gone : ViewStates.Visible;
            _everythingElseView.Visibility = _filteredAssignments[DashCategories.EVERYTHING_ELSE].Count == 0 ? ViewStates.Gone : ViewStates.Visible;
        }

        private void SetSummarySelectionData()
        {
            // Only non-empty sections get new data; empty ones are already hidden by
            // HandleSectionVisibility.
            if (_filteredAssignments[DashCategories.COURSES_FOR_NEXT_TEN].Count > 0)
            {
                _tenDaysViewAdapter.ResetSectionData(_filteredAssignments[DashCategories.COURSES_FOR_NEXT_TEN], _titlesEnabled);
            }
            if (_filteredAssignments[DashCategories.EVERYTHING_ELSE].Count > 0)
            {
                _everythingElseAdapter.ResetSectionData(_filteredAssignments[DashCategories.EVERYTHING_ELSE], _titlesEnabled);
            }
        }
        #endregion

        #region Sync Status

        public override void OnSyncNotificationReceived(string eventName, APIResponseStatus status, int count)
        {
            // Broadcasts may arrive off the UI thread, so all view updates are posted to it.
            Activity.RunOnUiThread(() =>
            {
                if (string.Equals(eventName, "com.dorvanor.ipchealth.sync_completed"))
                {
                    // A completed sync refreshes only the credits and rank, then stops the spinner
                    // and returns without touching the lists.
                    SetCreditSummaryView();
                    SetLaderBoardSummaryView();
                    _swipeRefreshLayout.Refreshing = false;
                    return;
                }

                _swipeRefreshLayout.Refreshing = false;

                // Lists are refreshed only when the assignments broadcast reports a positive
                // count.
                if (string.Equals(eventName, "com.dorvanor.ipchealth.assignments_sync_broadcast") && count > 0)
                {
                    FetchDataAndUpdateUI();
                }
                else if (string.Equals(eventName, "com.dorvanor.ipchealth.products_sync_broadcast") ||
                    string.Equals(eventName, "com.dorvanor.ipchealth.institution_products_sync_broadcast"))
                {
                    // Product sync events only reload images in the visible cells of both lists.
                    UpdateImageForVisibleCells();
                }
            });
        }

        private void FetchDataAndUpdateUI()
        {
            UpdateSummary();
            // When both lists already hold more than 5 items, only the summary counts are
            // refreshed.
            if (_filteredAssignments[DashCategories.COURSES_FOR_NEXT_TEN].Count > 5 &&
                _filteredAssignments[DashCategories.EVERYTHING_ELSE].Count > 5)
            {
                return;
            }
            Dictionary<DashCategories, List<Assignment>> getFilteredDashboardAssignments = DBService.GetDB().GetFilteredDashboardAssignments(_selectedCard);
            if (CommonUtils.GetInstance().IsFilteredDataEmpty(getFilteredDashboardAssignments))
            {
                return;
            }
            // For these three card types both sections are updated; for any other card type only
            // EVERYTHING_ELSE is.
            if (_selectedCard == CourseCardTypes.ASSIGNED_TO_ME || _selectedCard == CourseCardTypes.GOAL || _selectedCard == CourseCardTypes.COMPLIANCE)
            {
                UpdateSectionData(getFilteredDashboardAssignments, DashCategories.COURSES_FOR_NEXT_TEN);
                UpdateSectionData(getFilteredDashboardAssignments, DashCategories.EVERYTHING_ELSE);
            }
            else
            {
                UpdateSectionData(getFilteredDashboardAssignments, DashCategories.EVERYTHING_ELSE);
            }
            HandleSectionVisibility();
            UpdateSectionHeaders();
            SetErrorProgressStatus();
        }

        private void UpdateSummary()
        {
            _summaryData = DBService.GetDB().FetchAssignmentsSummaryDetails();
            _summaryAdapter.UpdateSummaryData(_summaryData);
        }

        private void UpdateSectionData(Dictionary<DashCategories, List<Assignment>> updatedData, DashCategories category)
        {
            // Only growth is applied: equal counts or a shorter new list leave the section
            // unchanged. Example: old count 3 and new count 5 give start 3 and noOfItems 2, so 2
            // items are inserted at position 3.
            if (_filteredAssignments[category].Count != updatedData[category].Count)
            {
                AssignmentsListAdapter adapter = category == DashCategories.COURSES_FOR_NEXT_TEN ? _tenDaysViewAdapter : _everythingElseAdapter;
                //Check if the existing data is overlapping to update only the difference 
                if (_filteredAssignments[category].Count <= updatedData[category].Count)
                {
                    int start = _filteredAssignments[category].Count;
                    int noOfItems = updatedData[category].Count - start;

                    // The old list is cleared and then the section key is pointed at the new list.
                    _filteredAssignments[category].Clear();
                    _filteredAssignments[category] = updatedData[category];
                    adapter.InsertItems(updatedData[category], start, noOfItems);
                }
            }
        }

        private void UpdateSectionHeaders()
        {
            _titlesEnabled = EnableTitles(_filteredAssignments);
            // Headers are recomputed after the list updates, because a next-ten-days list that was
            // empty may now have items.
            _tenDaysViewAdapter.UpdateHeaders(_titlesEnabled);
            _everythingElseAdapter.UpdateHeaders(_titlesEnabled);
        }

        private void RegisterSyncReceiver()
        {
            if (!_receiverRegistered)
            {
                // The flag stops a second registration when OnResume runs again without an OnPause
                // in between.
                _receiverRegistered = true;
                IntentFilter filter = new IntentFilter();
                filter.AddAction("com.dorvanor.ipchealth.assignments_sync_broadcast");
                filter.AddAction("com.dorvanor.ipchealth.sync_completed");
                AndroidX.LocalBroadcastManager.Content.LocalBroadcastManager.GetInstance(Context).RegisterReceiver(_syncStatusReceiver, filter);
            }
        }

        private void UnregisterSyncReceiver()
        {
            _receiverRegistered = false;
            AndroidX.LocalBroadcastManager.Content.LocalBroadcastManager.GetInstance(Context).UnregisterReceiver(_syncStatusReceiver);
        }

        #endregion

        public override void UpdateSyncedProductDetails(Product product)
        {
            Activity.RunOnUiThread(() =>
            {
                // When no assignment matches the synced product, nothing on the screen changes.
                Assignment updatedAssignment = AssignmentHelper.GetRelevantAssignment(product);
                if (updatedAssignment == null)
                {
                    return;
                }
                // Same attempt count as when the item was opened means only that card changes, so
                // just that card is redrawn. A different count means the summary and both lists
                // are reloaded.
                if (_previousAttempt == updatedAssignment.LastAttempt)
                {
                    UpdateAssignmentCard(updatedAssignment, product.ProductId);
                    return;
                }
                UpdateSummary();
                _filteredAssignments = DBService.GetDB().GetFilteredDashboardAssignments(_selectedCard);
                _titlesEnabled = EnableTitles(_filteredAssignments);
                HandleSectionVisibility();
                SetSummarySelectionData();
            });
        }

        private void UpdateAssignmentCard(Assignment assignment, int productId)
        {
            if (_filteredAssignments[DashCategories.COURSES_FOR_NEXT_TEN].Find(item => item.ProductId == productId) != null)
            {
                // When headers are shown, each adapter position is one past the list index, e.g.
                // list index 2 becomes position 3. The payload 2 is passed to the adapter's
                // partial rebind.
                int position = _tenDaysViewAdapter.GetTitleEnabledStatus() ?
                    _filteredAssignments[DashCategories.COURSES_FOR_NEXT_TEN].IndexOf(assignment) + 1 :
                    _filteredAssignments[DashCategories.COURSES_FOR_NEXT_TEN].IndexOf(assignment);
                _tenDaysViewAdapter.NotifyItemChanged(position, 2);
            }
            if (_filteredAssignments[DashCategories.EVERYTHING_ELSE].Find(item => item.ProductId == productId) != null)
            {
                int position = _everythingElseAdapter.GetTitleEnabledStatus() ?
                   _filteredAssignments[DashCategories.EVERYTHING_ELSE].IndexOf(assignment) + 1 :
                   _filteredAssignments[DashCategories.EVERYTHING_ELSE].IndexOf(assignment);
                _everythingElseAdapter.NotifyItemChanged(position, 2);
            }
        }

        private void UpdateImageForVisibleCells()
        {
            _tenDaysViewAdapter.UpdateImageForVisibleCells();
            _everythingElseAdapter.UpdateImageForVisibleCells();
        }

        SwipeRefreshLayout _swipeRefreshLayout;
        public void OnRefresh()
        {
            // Starts a sync; the spinner is turned off by OnSyncNotificationReceived when a
            // notification arrives.
            CommonUtils.GetInstance().InitiateSync();
        }
    }
}
