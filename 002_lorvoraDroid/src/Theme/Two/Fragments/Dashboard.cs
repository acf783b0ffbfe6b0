/*
 * Builds a logged-in user's dashboard: a welcome header, credit and rank summaries read from the
 * local database, and a tab strip that swaps a child fragment into a frame. OnCreate creates the
 * sync receiver once. OnViewCreated shows a general message and stops for logged-out users;
 * otherwise it binds the views, loads the tab selected in _TabSelected, and fills in credits and
 * rank. OnResume registers the receiver for two broadcast actions and refreshes rank and
 * visibility flags, and OnPause unregisters it. OnSyncNotificationReceived re-reads the same
 * database flags on the UI thread and, after a completed sync, recomputes credits and rank.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.Graphics;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Runtime;
using AndroidX.Core.Content;
using AndroidX.Core.Widget;
using AndroidX.Fragment.App;
using AndroidX.LocalBroadcastManager.Content;
using lorvora.Droid.Helpers;
using lorvora.Droid.Interface;
using lorvora.Droid.Portal.Fragments;
using lorvora.Droid.Receivers;
using lorvora.Droid.Services;
using lorvora.Droid.Theme.Two.Activities;
using ZalnoFen;
using ZalnoFen.Enumerations;
using ZalnoFen.Model.Dashboard;
using ZalnoFen.offline;
using ZalnoFen.ViewModel;
using lorvora.Droid.Portal.Activities;
using Java.Lang;
using Newtonsoft.Json;

namespace lorvora.Droid.Theme.Two.Fragments
{
    public class Dashboard : IPCBaseFragment
    {
        /// <summary>
        /// Values start at 1, so default(DahboardTabs) is not a member. In non-personal mode
        /// SetFragments treats every value other than Assignments and Library as Enrollments.
        /// </summary>
        public enum DahboardTabs
        {
            Assignments = 1,
            Enrollments,
            Library
        }

        /// <summary>
        /// Starts at Assignments, so the SetFragments call made from SetViewElements loads the
        /// assignments tab first. The click handlers only change it, and reload, when a different
        /// tab is tapped.
        /// </summary>
        DahboardTabs _TabSelected = DahboardTabs.Assignments;
        /// <summary>
        /// Executed from OnViewCreated and again from OnResume. FetchLeaderboardDetails runs a
        /// separate instance of its own rather than this one.
        /// </summary>
        LeaderBoardView leaderboard = new LeaderBoardView();
        TextView _userName;
        TextView _creditsText;
        TextView _rankText;
        LinearLayout _creditsCard;
        LinearLayout _rankCard;
        LinearLayout _assignmentsTab;
        LinearLayout _enrollmentsTab;
        LinearLayout _libraryTab;
        ImageView _tabAssignmentIcon;
        ImageView _tabEnrollmentsIcon;
        ImageView _tabLibraryIcon;
        TextView _tabAssignmentText;
        TextView _tabEnrollmentsText;
        TextView _tabLibraryText;
        TextView _personalUserName;
        /// <summary>
        /// The calendar button and _topSection are bound in SetViewElements. SetFragments hides
        /// _topSection for the personal tenant and shows it for everyone else.
        /// </summary>
        private View _trainingCalendarButton;
        private View _topSection;
        /// <summary>
        /// Built before the login check, so a logged-out user still gets a message in the error
        /// layout.
        /// </summary>
        private ErrorLayoutHandler _errorLayoutHandler;
        /// <summary>
        /// Keeps RegisterSyncReceiver from registering the same receiver twice.
        /// UnregisterSyncReceiver resets it on every pause.
        /// </summary>
        private bool _receiverRegistered = false;
        /// <summary>
        /// Created once in OnCreate and reused for every register/unregister cycle across resume
        /// and pause.
        /// </summary>
        private SyncStatusReceiver _syncStatusReceiver = null;
        /// <summary>
        /// Set by SetCreditsValues, and true only when both the maximum and the earned credits are
        /// positive. CreditsViewClicked uses it to choose between opening the credit list and
        /// showing a toast.
        /// </summary>
        private bool _creditEnabled = false;
        
        private View _mySurveysButton;
        private View _trainingEnrollmentsButton;
                        
        /// <summary>
        /// Visible only while the database reports a pending active survey. Refreshed in
        /// SetFragments (non-personal), OnResume and the sync callback.
        /// </summary>
        private View _surveyIndicator;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // The null check keeps a single receiver instance, so the one registered in OnResume
            // is the same object that OnPause unregisters.
            if (_syncStatusReceiver == null)
                _syncStatusReceiver = new SyncStatusReceiver(this);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // attachToRoot is false because the fragment framework attaches the returned view to
            // the container itself.
            var view = inflater.Inflate(Resource.Layout.Dashboard, container, false);
            return view;
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
                    
            // openActivity is handed to the error handler as its action callback; it opens
            // InterstedFormActivity.
            _errorLayoutHandler = new ErrorLayoutHandler(view.FindViewById(Resource.Id.errorLayout), null, null, openActivity);
            // A logged-out user returns here before SetViewElements, so every widget field stays
            // null. OnResume therefore checks isLoggedIn again before touching them.
            if (!App.isLoggedIn)
            {
                _errorLayoutHandler.HandleGeneralMessage(Resources.GetString(Resource.String.stringNoPersonalNotificationMessage));
                return;
            }
            // Must run before the header text and the credit/rank setters below, because they
            // write to the fields it assigns. It also loads the initial tab.
            SetViewElements(view);
            // Both welcome labels get the same text; SetFragments decides which of
            // _personalUserName and _topSection is shown.
            this._userName.Text = GetString(Resource.String.login_label_welcome) + " " + App.UserName;
            this._personalUserName.Text = GetString(Resource.String.login_label_welcome) + " " + App.UserName;
            
            leaderboard.Execute();
            SetCreditsValues();
            SetRankValues();
        }
        /// <summary>
        /// Launches the form activity from this fragment's context when the error layout's action
        /// is used.
        /// </summary>
        private void openActivity()
        {
            var intent = new Intent(this.Context, typeof(InterstedFormActivity));
            this.Context.StartActivity(intent);
        }
        
        public override void OnResume()
        {
            base.OnResume();
            // Guarded because the views were bound only for a logged-in user; a logged-out resume
            // does nothing here.
            if (App.isLoggedIn)
            {
                FetchLeaderboardDetails();
                RegisterSyncReceiver();
                leaderboard.Execute();
                SetRankValues();
                // Marks the screen as started; OnPause records the matching ActivityDestroyed
                // event.
                KpiAnalyticsManager.GetInstance().CaptureScreenEventAsync(KPIAnalyticsKey.ScreenName.Dashboard, KPIAnalyticsKey.TimeCapture.ActivityStarted);
                
                // In personal mode SetFragments hides the enrollments tab, and this line keeps
                // it hidden there.
                _surveyIndicator.Visibility = DBService.GetDB().IsActiveSurveyPending()? ViewStates.Visible : ViewStates.Gone;
                // Same database checks as SetFragments and the sync callback, repeated so the
                // indicators catch up with data that changed while the fragment was paused.
                _trainingEnrollmentsButton.Visibility = DBService.GetDB().isTrainingAvailableForEnroll()? ViewStates.Visible : ViewStates.Gone;  
                _enrollmentsTab.Visibility = (App.TenantID != App.Personal_TenantId && DBService.GetDB().isEnrolledAssignmentsAvailable())? ViewStates.Visible : ViewStates.Gone;  
                
            }
        }

        public override void OnPause()
        {
            base.OnPause();
            // Unregisters on every pause, so sync broadcasts are handled only while the fragment
            // is resumed. OnResume registers it again.
            UnregisterSyncReceiver();
            KpiAnalyticsManager.GetInstance().CaptureScreenEventAsync(KPIAnalyticsKey.ScreenName.Dashboard, KPIAnalyticsKey.TimeCapture.ActivityDestroyed);
        }

        /// <summary>
        /// Creates and executes a fresh LeaderBoardView on each call, independent of the
        /// leaderboard field.
        /// </summary>
        public  void FetchLeaderboardDetails()
        {
            LeaderBoardView leaderboard = new LeaderBoardView();
            leaderboard.Execute();
        }

        /// <summary>
        /// Looks up every widget by resource id and wires the click handlers. A cast throws
        /// InvalidCastException if an id resolves to a different widget type. SetFragments is
        /// called last because it reads all the tab fields assigned here.
        /// </summary>
        void SetViewElements(View view)
        {
            _userName = (TextView)view.FindViewById(Resource.Id.dashboard_username);
            _creditsText = (TextView)view.FindViewById(Resource.Id.dashboard_scores);
            _rankText = (TextView)view.FindViewById(Resource.Id.dashboard_rank);

            _creditsCard = (LinearLayout)view.FindViewById(Resource.Id.credits_view);
            _creditsCard.Click += CreditsViewClicked;
            _rankCard = (LinearLayout)view.FindViewById(Resource.Id.rank_view);
            _rankCard.Click += RankViewClicked;

            _assignmentsTab = (LinearLayout)view.FindViewById(Resource.Id.tab_assignments);
            _assignmentsTab.Click += AssignmentTabClicked;
            _enrollmentsTab = (LinearLayout)view.FindViewById(Resource.Id.tab_enrollments);
            _enrollmentsTab.Click += EnrollmentTabClicked;
            _libraryTab = (LinearLayout)view.FindViewById(Resource.Id.tab_library);
            _libraryTab.Click += LibraryTabClicked;

            _tabAssignmentIcon = (ImageView)view.FindViewById(Resource.Id.tab_assignment_icom);
            _tabEnrollmentsIcon= (ImageView)view.FindViewById(Resource.Id.tab_enrollments_icon);
            _tabLibraryIcon = (ImageView)view.FindViewById(Resource.Id.tab_library_icon);

            _tabAssignmentText = (TextView)view.FindViewById(Resource.Id.tab_assignment_text);
            _tabEnrollmentsText = (TextView)view.FindViewById(Resource.Id.tab_enrollments_text);
            _tabLibraryText = (TextView)view.FindViewById(Resource.Id.tab_library_text);
            
            _personalUserName = (TextView)view.FindViewById(Resource.Id.dashboard_personal_username);
            _trainingCalendarButton = view.FindViewById(Resource.Id.dashboardTrainingCalendarButton);
            _topSection = view.FindViewById(Resource.Id.linearLayout_welcomePendingLayout);

            _trainingCalendarButton.Click += TrainingCalendarClicked;

            _surveyIndicator = view.FindViewById(Resource.Id.surveyIndicator);
            
            _mySurveysButton = view.FindViewById(Resource.Id.mySurveysButton);
            _mySurveysButton.Click += MySurveyClicked;
            
            _trainingEnrollmentsButton = view.FindViewById(Resource.Id.trainingEnrollmentsButton);
            _trainingEnrollmentsButton.Click += TrainingEnrollmentsClicked;
            SetFragments();
        }

        /// <summary>
        /// The three tab handlers share one pattern: store the new tab and rebuild the tab strip
        /// and child fragment, and ignore taps on the tab that is already selected.
        /// </summary>
        void LibraryTabClicked(object sender, EventArgs e)
        {
            if (_TabSelected != DahboardTabs.Library)
            {
                _TabSelected = DahboardTabs.Library;
                SetFragments();
            }
        }

        void AssignmentTabClicked(object sender, EventArgs e)
        {
            if (_TabSelected != DahboardTabs.Assignments)
            {
                _TabSelected = DahboardTabs.Assignments;
                SetFragments();
            }
        }

        void EnrollmentTabClicked(object sender, EventArgs e)
        {
            if (_TabSelected != DahboardTabs.Enrollments)
            {
                _TabSelected = DahboardTabs.Enrollments;
                SetFragments();
            }
        }

        /// <summary>
        /// The three button handlers start their activity by type from the fragment's context, with
        /// no extras.
        /// </summary>
        private void TrainingCalendarClicked(object sender, EventArgs e)
        {
            this.Context.StartActivity(typeof(TrainingCalendarActivity));
        }

        private void MySurveyClicked(object sender, EventArgs e)
        {
            this.Context.StartActivity(typeof(SurveyActivity));
        }
        private void TrainingEnrollmentsClicked(object sender, EventArgs e)
        {
            this.Context.StartActivity(typeof(TrainingEnrollmentsActivity));
        }

		/// <summary>
		/// Restyles the tab strip for the current tenant and _TabSelected, then puts the matching
		/// fragment into the tab frame. The personal tenant sees two tabs: Assignments loads
		/// Library and any other selection loads MyFavourite. Other tenants see three tabs and load
		/// MyAssignments (user type), Library, or MyAssignments (enrollment type).
		/// </summary>
		void SetFragments()
        {
            AndroidX.Fragment.App.Fragment fragmentToLoad;
            // Personal mode relabels the tabs, shows the personal welcome text, and hides both the
            // top section and the enrollments tab.
            if (App.TenantID == App.Personal_TenantId)
            {
                _tabAssignmentText.Text = Resources.GetString(Resource.String.myassignmentlabel);
                _tabLibraryText.Text = Resources.GetString(Resource.String.dashboard_favourite_layout_header);
                _personalUserName.Visibility = ViewStates.Visible;
                _topSection.Visibility = ViewStates.Gone;
                _enrollmentsTab.Visibility = ViewStates.Gone;

                // Any value other than Assignments takes the else branch here, including
                // Enrollments.
                if (_TabSelected == DahboardTabs.Assignments)
                {
                    _assignmentsTab.SetBackgroundResource(Resource.Drawable.ic_dashboard_badge_lg);
                    _libraryTab.SetBackgroundResource(0);

                    // Both personal branches set the same two drawables; only the sec_orange and
                    // sec_gray tints and the badge background mark which tab is selected.
                    _tabAssignmentIcon.SetImageDrawable(Context.GetDrawable(Resource.Drawable.ic_assignments_orange));
                    _tabLibraryIcon.SetImageDrawable(Context.GetDrawable(Resource.Drawable.ic_library));

                    _tabAssignmentIcon.SetColorFilter(new Color(ContextCompat.GetColor(Context, Resource.Color.sec_orange)));
                    _tabLibraryIcon.SetColorFilter(new Color(ContextCompat.GetColor(Context, Resource.Color.sec_gray)));
                    _tabAssignmentText.SetTextColor(new Color(ContextCompat.GetColor(Context, Resource.Color.sec_orange)));
                    _tabLibraryText.SetTextColor(new Color(ContextCompat.GetColor(Context, Resource.Color.sec_gray)));


                    // In personal mode the first tab, labelled with myassignmentlabel, loads the
                    // Library fragment.
                    fragmentToLoad = new Library();
                }
                else
                {
                    _assignmentsTab.SetBackgroundResource(0);
                    _libraryTab.SetBackgroundResource(Resource.Drawable.ic_dashboard_badge_lg);

                    _tabAssignmentIcon.SetImageDrawable(Context.GetDrawable(Resource.Drawable.ic_assignments_orange));
                    _tabLibraryIcon.SetImageDrawable(Context.GetDrawable(Resource.Drawable.ic_library));

                    _tabLibraryIcon.SetColorFilter(new Color(ContextCompat.GetColor(Context, Resource.Color.sec_orange)));
                    _tabAssignmentIcon.SetColorFilter(new Color(ContextCompat.GetColor(Context, Resource.Color.sec_gray)));
                    _tabAssignmentText.SetTextColor(new Color(ContextCompat.GetColor(Context, Resource.Color.sec_gray)));
                    _tabLibraryText.SetTextColor(new Color(ContextCompat.GetColor(Context, Resource.Color.sec_orange)));


                    fragmentToLoad = new MyFavourite();
                }
            }
            else
            {
                // Refreshes the database-driven visibility flags before styling, so the
                // enrollments tab may be hidden even when it is the selected one.
                _surveyIndicator.Visibility = DBService.GetDB().IsActiveSurveyPending()? ViewStates.Visible : ViewStates.Gone;
                _trainingEnrollmentsButton.Visibility = DBService.GetDB().isTrainingAvailableForEnroll()? ViewStates.Visible : ViewStates.Gone;  
                _enrollmentsTab.Visibility = DBService.GetDB().isEnrolledAssignmentsAvailable()? ViewStates.Visible : ViewStates.Gone;  
                // The labels differ from personal mode: here myassignmentlabel goes on the third
                // (library) tab instead of the first.
                _tabAssignmentText.Text = Resources.GetString(Resource.String.tab_assignment_heading_text);
                _tabLibraryText.Text = Resources.GetString(Resource.String.myassignmentlabel);
                _tabEnrollmentsText.Text = Resources.GetString(Resource.String.enrollments);
                _personalUserName.Visibility = ViewStates.Gone;
                _topSection.Visibility = ViewStates.Visible;

                _tabAssignmentIcon.SetImageDrawable(Context.GetDrawable(Resource.Drawable.ic_dashboard_assignment));
                _tabLibraryIcon.SetImageDrawable(Context.GetDrawable(Resource.Drawable.ic_assignments_orange));

                if (_TabSelected == DahboardTabs.Assignments)
                {
                    _assignmentsTab.SetBackgroundResource(Resource.Drawable.ic_dashboard_badge_lg);
                    _enrollmentsTab.SetBackgroundResource(0);
                    _libraryTab.SetBackgroundResource(0);

                    _tabAssignmentIcon.SetColorFilter(new Color(ContextCompat.GetColor(Context, Resource.Color.sec_orange)));                    
                    _tabEnrollmentsIcon.SetColorFilter(new Color(ContextCompat.GetColor(Context, Resource.Color.sec_gray)));
                    _tabLibraryIcon.SetColorFilter(new Color(ContextCompat.GetColor(Context, Resource.Color.sec_gray)));

                    _tabAssignmentText.SetTextColor(new Color(ContextCompat.GetColor(Context, Resource.Color.sec_orange)));
                    _tabEnrollmentsText.SetTextColor(new Color(ContextCompat.GetColor(Context, Resource.Color.sec_gray)));
                    _tabLibraryText.SetTextColor(new Color(ContextCompat.GetColor(Context, Resource.Color.sec_gray)));

                    // The AssignmentType value is passed as an int, and the enrollment branch
                    // below uses ENROLLMENT_ASSIGNMENT with the same factory.
                    fragmentToLoad = MyAssignments.GetInstance((int)AssignmentType.USER_ASSIGNMENT);
                }
                else if(_TabSelected == DahboardTabs.Library)
                {
                    _assignmentsTab.SetBackgroundResource(0);
                    _enrollmentsTab.SetBackgroundResource(0);
                    _libraryTab.SetBackgroundResource(Resource.Drawable.ic_dashboard_badge_lg);

                    _tabAssignmentIcon.SetColorFilter(new Color(ContextCompat.GetColor(Context, Resource.Color.sec_gray)));
                    _tabEnrollmentsIcon.SetColorFilter(new Color(ContextCompat.GetColor(Context, Resource.Color.sec_gray)));
                    _tabLibraryIcon.SetColorFilter(new Color(ContextCompat.GetColor(Context, Resource.Color.sec_orange)));

                    _tabAssignmentText.SetTextColor(new Color(ContextCompat.GetColor(Context, Resource.Color.sec_gray)));
                    _tabEnrollmentsText.SetTextColor(new Color(ContextCompat.GetColor(Context, Resource.Color.sec_gray)));
                    _tabLibraryText.SetTextColor(new Color(ContextCompat.GetColor(Context, Resource.Color.sec_orange)));

                    fragmentToLoad = new Library();
                }
                else
                {
                    // Reached for Enrollments or any other value that is neither Assignments nor
                    // Library.
                    _assignmentsTab.SetBackgroundResource(0);
                    _libraryTab.SetBackgroundResource(0);
                    _enrollmentsTab.SetBackgroundResource(Resource.Drawable.ic_dashboard_badge_lg);

                    _tabAssignmentIcon.SetColorFilter(new Color(ContextCompat.GetColor(Context, Resource.Color.sec_gray)));
                    _tabEnrollmentsIcon.SetColorFilter(new Color(ContextCompat.GetColor(Context, Resource.Color.sec_orange)));
                    _tabLibraryIcon.SetColorFilter(new Color(ContextCompat.GetColor(Context, Resource.Color.sec_gray)));

                    _tabAssignmentText.SetTextColor(new Color(ContextCompat.GetColor(Context, Resource.Color.sec_gray)));
                    _tabEnrollmentsText.SetTextColor(new Color(ContextCompat.GetColor(Context, Resource.Color.sec_orange)));
                    _tabLibraryText.SetTextColor(new Color(ContextCompat.GetColor(Context, Resource.Color.sec_gray)));

                    fragmentToLoad = MyAssignments.GetInstance((int)AssignmentType.ENROLLMENT_ASSIGNMENT);
                }
            }
            
            // Replace removes whatever child fragment occupies framelayout_tabscreen and adds the
            // new one. Commit schedules the transaction rather than running it immediately.
            ChildFragmentManager.BeginTransaction()
                        .Replace(Resource.Id.framelayout_tabscreen, fragmentToLoad)
                        .Commit();
        }
        
        /// <summary>
        /// Reads the credit summary list and uses only its first entry. For example, max 0 gives
        /// "-" and disables the card; actual 0 with max 20 gives "-", the stringSeprator3 separator
        /// and "20"; actual 5 with max 20 gives "5", the separator and "20" and enables it. Any
        /// exception in the block is caught and discarded.
        /// </summary>
        private void SetCreditsValues()
        {
            try
            {
                List<UserAssignmentStatusSummary> userAssignmentStatusSummaryDTOs = DBService.GetDB().FetchAssignmentsCriditSummaryDetails();
                if (userAssignmentStatusSummaryDTOs != null && userAssignmentStatusSummaryDTOs.Count > 0)
                {
                    var actualCredits = userAssignmentStatusSummaryDTOs[0].ActualCredit;
                    var maxCredits = userAssignmentStatusSummaryDTOs[0].MaxCredit;

                    string textCredit;
                    if (maxCredits <= 0)
                    {
                        textCredit = "-";
                        _creditEnabled = false;
                    }
                    else if (actualCredits <= 0)
                    {
                        textCredit = "-" + Resources.GetString(Resource.String.stringSeprator3) + maxCredits;
                        _creditEnabled = false;
                    }
                    else
                    {
                        textCredit = actualCredits + Resources.GetString(Resource.String.stringSeprator3) + maxCredits;
                        _creditEnabled = true;
                    }
                    
                    // The text is cleared and the styled builder appended, so the color span from
                    // FormatCreditText is kept.
                    _creditsText.Text = "";
                    _creditsText.Append(FormatCreditText(textCredit));
                }

                else
                {
                    // A null or empty summary list is shown as "Credits : -" and keeps the card
                    // disabled.
                    _creditEnabled = false;
                    var textCredit = "-";
                    _creditsText.Text = "";
                    _creditsText.Append(FormatCreditText(textCredit));
                }
            }
            catch (System.Exception ex)
            {
            }
        }

        /// <summary>
        /// Opens the credit list only when SetCreditsValues found positive credits; otherwise it
        /// shows the not-available toast.
        /// </summary>
        private void CreditsViewClicked(object sender, EventArgs e) {
            if (_creditEnabled) {
                var intent = new Intent(this.Activity, typeof(lorvora.Droid.Portal.Fragments.Dashboard.Redesign.CreditViewAll));
                Activity.StartActivity(intent);
            } else {
                Toast.MakeText(Context, Resources.GetString(Resource.String.stringCreditsNotAvailable), ToastLength.Long).Show();
            }
        }

        /// <summary>
        /// Deserializes the stored leaderboard JSON and takes the first entry whose Name equals the
        /// localized stringDisplayForYou text. That entry's rank is shown with the suffix from
        /// GetSuperscript. With no stored data, an empty list or no match, it shows "Rank : -";
        /// exceptions are caught and discarded.
        /// </summary>
        private void SetRankValues()
        {
            try
            {
                // Display Rank
                List<ZalnoFen.Model.Dashboard.LeaderBoard> leaderboard = null;
                // Ignoring nulls and unknown members lets entries with extra or absent fields
                // deserialize instead of throwing.
                JsonSerializerSettings settings = new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore,
                    MissingMemberHandling = MissingMemberHandling.Ignore
                };
                SpannableStringBuilder rankText = null;
                if (DBService.GetDB().FetchAllLeaderDetails() != null)
                {
                    leaderboard = JsonConvert.DeserializeObject<List<ZalnoFen.Model.Dashboard.LeaderBoard>>(DBService.GetDB().FetchAllLeaderDetails().data, settings);
                }
                if (leaderboard != null && leaderboard.Count > 0)
                {
                    for (var i = 0; i < leaderboard.Count; i++)
                    {
                        // The entry is matched by display name, so the comparison depends on the
                        // current locale's string; break keeps the first match.
                        if (leaderboard[i].Name == Resources.GetString(Resource.String.stringDisplayForYou))
                        {
                            rankText = FormatRankText(leaderboard[i].Rank, CommonUtils.GetInstance().GetSuperscript(leaderboard[i].Rank));
                            break;
                        }
                    }
                }

                // rankText stays null when nothing matched. The -1 sentinel sends FormatRankText
                // down its unranked branch with "-" as the suffix.
                if (rankText == null)
                {
                    _rankText.Text = "";
                    _rankText.Append(FormatRankText(-1, "-"));
                }
                else
                {
                    _rankText.Text = "";
                    _rankText.Append(rankText);
                }

            }
            catch (System.Exception e)
            {
            }
        }

        /// <summary>
        /// Unlike the credits card, the rank card always opens the leaderboard activity, whatever
        /// rank was found.
        /// </summary>
        private void RankViewClicked(object sender, EventArgs e)
        {
            var intent = new Intent(this.Activity, typeof(lorvora.Droid.Theme.Two.Activities.LeaderBoard));
            this.StartActivity(intent);
        }

        /// <summary>
        /// Marshals onto the UI thread before touching views. The visibility flags are refreshed
        /// for every event, but credits and rank are recomputed only for the sync-completed action.
        /// </summary>
        public override void OnSyncNotificationReceived(string eventName, APIResponseStatus status, int count)
        {
            Activity.RunOnUiThread(() => {
                try
                {
                    _surveyIndicator.Visibility = DBService.GetDB().IsActiveSurveyPending()? ViewStates.Visible : ViewStates.Gone;
                    _trainingEnrollmentsButton.Visibility = DBService.GetDB().isTrainingAvailableForEnroll()? ViewStates.Visible : ViewStates.Gone;  
                    _enrollmentsTab.Visibility = (App.TenantID != App.Personal_TenantId && DBService.GetDB().isEnrolledAssignmentsAvailable())? ViewStates.Visible : ViewStates.Gone;  
                    
                    if (string.Equals(eventName, "com.dorvanor.ipchealth.sync_completed"))
                    {
                        SetCreditsValues();
                        SetRankValues();
                    }
                }
                catch (System.Exception e)
                {
                }
            });
        }

        /// <summary>
        /// The flag is set before registering. Both actions go through LocalBroadcastManager, so
        /// only broadcasts sent inside this app process reach the receiver.
        /// </summary>
        private void RegisterSyncReceiver()
        {
            if (!_receiverRegistered)
            {
                _receiverRegistered = true;

                IntentFilter intentFilter = new IntentFilter();
                intentFilter.AddAction("com.dorvanor.ipchealth.assignments_sync_broadcast");
                intentFilter.AddAction("com.dorvanor.ipchealth.sync_completed");
                LocalBroadcastManager.GetInstance(Context).RegisterReceiver(_syncStatusReceiver, intentFilter);
            }
        }

        /// <summary>
        /// The flag is cleared first so the next OnResume registers again.
        /// </summary>
        private void UnregisterSyncReceiver()
        {
            _receiverRegistered = false;
            LocalBroadcastManager.GetInstance(Context).UnregisterReceiver(_syncStatusReceiver);
        }
        
        /// <summary>
        /// Builds "Rank : " plus the rank and suffix. For rank 3 with suffix "rd" the text is "Rank
        /// : 3rd": the suffix spans 8–10 and gets superscript at 0.7 size, and the color spans from
        /// the digit at 7 to the end. For -1 the text is "Rank : -", and only the dash is colored.
        /// </summary>
        private SpannableStringBuilder FormatRankText(int rank, string ordinity)
        {
            var span = new ForegroundColorSpan(Color.ParseColor("#f9bf2d"));
            var badge = "Rank : ";
            if (rank == -1)
            {
                badge += ordinity;
                SpannableStringBuilder str1 = new SpannableStringBuilder(badge);
                str1.SetSpan(span, badge.IndexOf(ordinity), badge.IndexOf(ordinity) + ordinity.Length, SpanTypes.ExclusiveExclusive);
                return str1;
            }

            // IndexOf finds the first occurrence; the "Rank : " prefix contains no digits, so the
            // rank's digits start right after it.
            badge = badge + rank + ordinity;
            var start = badge.IndexOf(ordinity);
              var end = badge.Length;
            SpannableStringBuilder str = new SpannableStringBuilder(badge);
            str.SetSpan(new SuperscriptSpan(), start, end, SpanTypes.ExclusiveExclusive);
            str.SetSpan(new RelativeSizeSpan(0.7f), start, end, SpanTypes.ExclusiveExclusive);
            str.SetSpan(span, badge.IndexOf(rank.ToString()), end, SpanTypes.ExclusiveExclusive);
            return str;
        }
        /// <summary>
        /// Prefixes "Credits : " (10 characters) and colors part of the value. For "Credits : 5/20"
        /// the span runs from just after the last space (10) to the first slash (11), coloring "5".
        /// Text without a slash, such as "Credits : -", gets only its final character colored.
        /// </summary>
        private SpannableStringBuilder FormatCreditText(string creditText)
        {
            var span = new ForegroundColorSpan(Color.ParseColor("#f9bf2d"));
            creditText = "Credits : " + creditText;

            SpannableStringBuilder str1 = new SpannableStringBuilder(creditText);
            if (creditText.Contains("/")) {
                var start = creditText.LastIndexOf(" ") + 1;
                var end = creditText.IndexOf("/");
                str1.SetSpan(span, start, end, SpanTypes.ExclusiveExclusive);
            } else {
                str1.SetSpan(span, creditText.Length - 1, creditText.Length, SpanTypes.ExclusiveExclusive);
            }

            return str1;
        }
    }
}
