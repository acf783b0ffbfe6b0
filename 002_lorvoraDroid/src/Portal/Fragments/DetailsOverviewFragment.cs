/*
 * Shows the overview tab for one product: its description, objective, publisher and duration, plus
 * assignment or enrollment details, a start countdown, a download panel and a feedback section.
 * OnCreate loads the product, enrollment and assignment from the local database using the ids in
 * the fragment arguments. OnCreateView binds every view and then calls
 * HandlePrePostLayoutVisibility. That method fills the pre-login details for everyone and the
 * assignment, download, enrollment and feedback parts by login state, and it runs again after a
 * return from a launched activity or a product sync. A one-second timer started in OnStart and
 * stopped in OnStop refreshes the countdown until the start time passes.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using AndroidX.Core.Widget;
using Com.Bumptech.Glide;
using Com.Bumptech.Glide.Request;
using ZalnoFen;
using ZalnoFen.Enumerations;
using ZalnoFen.Helper;
using ZalnoFen.Model;
using ZalnoFen.Model.Home;
using ZalnoFen.offline;
using lorvora.Droid.Helpers;
using lorvora.Droid.Helpers.Compat;
using lorvora.Droid.Portal.Activities;
using Java.Lang;
using Newtonsoft.Json;
using Core = AndroidX.Core;
using String = Java.Lang.String;
using System.Collections.Generic;
using WidgetX = AndroidX.Core.Widget;

namespace lorvora.Droid.Portal.Fragments
{
    public partial class DetailsOverviewFragment : IPCBaseFragment
    {
        private string _metaData;
        private JsonSerializerSettings _settingsJson;
        private List<Contributor> _contributer;
        private TextView _publisherName, _downloadProgressText, _downloadHeading, _assignmentStartDate, _assignmentEndDate, _assignmentEndDateLabel;
        private TextView _assignmentRoom, _instructors, _assignmentExpry, _attemptLeft, _assignmentExpryDate, _credits, _duration, _CourseDuration, _downloadText;
        private TextView _passowrd, _trainingProgram, _trainingPlan, _Learner, _speciality;
        private Button _downloadcCancelBtn, _downloadIndeterminateCancelBtn,
       _downloadDeleteBtn;
        private LinearLayout _downloadStartLayout, _downloadProgressIndeterminate, _downloadCompletedLayout, _downloadPauseResumeLayout,
           _postLoginDataContainer;
        private ProgressBar _downloadProgress;
        private Android.Webkit.WebView _objectiveWeb, _overviewWeb;
        private Product _product;
        private Enrolments _enrollment;
        /// <summary>
        /// View-mode flags computed from the product, assignment or enrollment. _readerLaunched is
        /// set before leaving for another screen and tells OnResume to rebuild the page.
        /// </summary>
        private bool _readerLaunched, _isWebinar, _isPhysicalClassroom, _isVirtualClassroom, _isClassroom, _isLibrary, _isTrainingProgram;
        /// <summary>
        /// Parent fragment that implements IMessageChildViews, taken in OnAttach. It stays null
        /// when the parent does not implement it.
        /// </summary>
        private IMessageChildViews _listener;
        /// <summary>
        /// Placeholder the CommonUtils fetchers return when there is no value. Rows showing it are
        /// hidden.
        /// </summary>
        private const string PUBLISHER_NAME = "--";
        private Button _downloadPauseBtn;
        private LinearLayout _downloadWaitingLayout, _pswdLayout;
        private Button _cancelWaiting, _courseCompleteButton, _copyPasswordBtn;
        private RelativeLayout _downloadLayout;
        private View _CountDownTimer, _viewRoomField, _creditLayout, _instructorsLayout, _publisherLayout, _trainingPlanInfoLayout, _trainingProgramInfoLayout;
        private View _durationLayout, _CourseDurationLayout, FeedbackSectionView, _EnrollmentSection, _EnrolledDateLayout;
        private TextView _EnrollStartDate, _EnrollEndDate, _UnEnrollTill, _NoOfSeats, _Apprpval, _EnrolledDate, _EnrollmentMsg;
        private View _overviewLayout, _objectiveLayout, _learnersLayout, _specialityLayout;
        private ImageView CourseCompleteTick, CourseFeedbackTick, InstructorFeedbackTick;
        private TextView CourseCompleteMsg, CourseFeedbackMsg, CourseFeedbackBtn, InstructorFeedbackMsg, InstructorFeedbackBtn, TrainingFeedbackBtn;
        private View InstructorFeedbackView, CourseFeedbackView;
        private TextView CourseFeedbackDate, InstructorFeedbackDate, CourseFeedbackType, InstructorFeedbackType;
        private View CourseFeedbackInfoView, InstructorFeedbackInfoView;
        private NestedScrollView _scrollview;
        private TextView _CountDownDays, _CountDownHours, _CountDownMins, _CountDownMsg;
        /// <summary>
        /// Created anew by each startCountDown call and stopped in OnStop or when the countdown
        /// runs out.
        /// </summary>
        private System.Timers.Timer timer;
        /// <summary>
        /// Remaining time from GetCountDownStatus. SetCountDownTimer's arithmetic treats it as
        /// minutes.
        /// </summary>
        private int _CountDown;
        /// <summary>
        /// Filled by SetFeedbackSection and read later by the feedback button handlers, so those
        /// handlers depend on that method having run first.
        /// </summary>
        private FeedbackAssignment _courseFeedback;
        private IList<FeedbackAssignment> _instructorFeedbacks;
        /// <summary>
        /// Reset in OnCreateView because each created view needs its download handlers attached
        /// once.
        /// </summary>
        private bool _buttonEventsSet;

        /// <summary>
        /// Packs the product, assignment and enrollment ids into the arguments Bundle, so they
        /// survive fragment re-creation. An enrollmentId of -1 is the default when there is no
        /// enrollment.
        /// </summary>
        public static DetailsOverviewFragment GetInstance(int productId, int assignmentId, int enrollmentId = -1)
        {
            DetailsOverviewFragment fragment = new DetailsOverviewFragment();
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
            // Loads the data before OnCreateView runs, because GetComponentsFromLayout already
            // reads _product.ProductType.
            SetParameters(Arguments);
        }

        /// <summary>
        /// Reads the ids from the arguments and loads the product and enrollment from the local DB.
        /// It derives the mode flags, then loads the assignment last, because its classroom flags
        /// depend on the assignment record.
        /// </summary>
        private void SetParameters(Bundle bundle)
        {
            _product = DBService.GetDB().GetProduct(bundle.GetInt(FragmentArgumentKeys.PRODUCT_ID));
            _enrollment = DBService.GetDB().GetEnrollment(bundle.GetInt(FragmentArgumentKeys.ENROLLMENT_ID));
            _isWebinar = CommonUtils.GetInstance().isWebinar(_product);
            _isClassroom = CommonUtils.GetInstance().isClassroom(_product);
            // Library mode covers both open access types. In this mode SetPostLoginData skips the
            // assignment branch and OnStart skips the countdown.
            _isLibrary = (_product.AccessType == (int)AccessType.OPEN_ACCESS || _product.AccessType == (int)AccessType.OPEN_SELECTIVE_ACCESS);
            _isTrainingProgram = CommonUtils.GetInstance().isTrainingProgram(_product);
            LoadAssignmentData(bundle.GetInt(FragmentArgumentKeys.ASSIGNMENT_ID));
        }

        /// <summary>
        /// An id of -1 leaves _assignment null. The physical and virtual classroom flags are then
        /// computed from that null or loaded assignment.
        /// </summary>
        public void LoadAssignmentData(int _assignmentId)
        {
            _assignment = _assignmentId == -1 ? null : DBService.GetDB().GetAssignment(_assignmentId);
            _isPhysicalClassroom = CommonUtils.GetInstance().isPhysicalClassroom(_assignment);
            _isVirtualClassroom = CommonUtils.GetInstance().isVirtualClassroom(_assignment);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The layout root must be a NestedScrollView, because GetComponentsFromLayout casts
            // the root view to that type.
            View view = inflater.Inflate(Resource.Layout.fragment_details_overview, null);
            GetComponentsFromLayout(view);
            // A new view tree has none of the download click handlers yet, so the flag is cleared
            // before HandlePrePostLayoutVisibility may attach them.
            _buttonEventsSet = false;
            HandlePrePostLayoutVisibility();
            return view;
        }

        /// <summary>
        /// Ticks every 1000 ms. OnStart has already drawn the first value, so the display does not
        /// wait a second for its first update.
        /// </summary>
        private void startCountDown()
        {
            timer = new System.Timers.Timer();
            timer.Interval = 1000;
            timer.Elapsed += CountDownMethod;
            timer.Start();

        }

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread. The work is therefore
        /// marshalled to the UI thread before any view is touched.
        /// </summary>
        private void CountDownMethod(object sender, System.Timers.ElapsedEventArgs e)
        {
            Activity.RunOnUiThread(() =>
            {
                _CountDown = (int)CommonUtils.GetInstance().GetCountDownStatus(_product, _assignment);
                SetCountDownTimer(_CountDown);
            });

        }

        /// <summary>
        /// A negative value means the start time has passed, and the countdown is torn down instead
        /// of drawn. Otherwise the label text is chosen by session type and the value is split into
        /// days, hours and minutes.
        /// </summary>
        private void SetCountDownTimer(int countDown)
        {
            if (countDown < 0)
            {
                OnCountDownTimeOver();
                return;
            }
            string _countDownMsg = "Assignment starts in :";
            if (_isWebinar)
                _countDownMsg = "Webinar starts in : ";
            else if (_isPhysicalClassroom || _isVirtualClassroom || _isClassroom)
                _countDownMsg = "Classroom starts in : ";
            _CountDownMsg.Text = _countDownMsg;
            _CountDownTimer.Visibility = ViewStates.Visible;
            // Example: 1565 gives 1565/60 = 26 hours, so 26/24 = 1 day, 26%24 = 2 hours and
            // 1565%60 = 5 minutes, because 1440 + 120 + 5 = 1565.
            _CountDownDays.Text = (countDown / 60 / 24).ToString();
            _CountDownHours.Text = ((countDown / 60) % 24).ToString();
            _CountDownMins.Text = (countDown % 60).ToString();
        }

        /// <summary>
        /// Runs on the UI thread from a timer tick, or from OnStart when the start time has already
        /// passed. It hides the countdown and the password row, asks the parent to reload the
        /// assignment status, and stops the timer. Exceptions from these steps are caught and
        /// dropped.
        /// </summary>
        private void OnCountDownTimeOver()
        {
            try
            {
                _scrollview.Invalidate();
                _CountDownTimer.Visibility = ViewStates.Gone;
                hideShowPasswordView();
                if (_listener != null)
                {
                    _listener.RePopulateAssignmentDataAndStatus();
                }
                if (timer != null)
                    timer.Stop();
            }
            catch (System.Exception ex) { }
        }

        /// <summary>
        /// Central render step, called from OnCreateView, from OnResume after a launched screen
        /// returns, and from UpdateSyncedProductDetails. The pre-login details always run first.
        /// The logged-in path fills assignment data, download state, enrollment and feedback. The
        /// logged-out path shows only enrollment, with no feedback.
        /// </summary>
        public void HandlePrePostLayoutVisibility()
        {
            SetPreLoginDetails();
            // The post-login container starts hidden for every render; the logged-in branch below
            // sets it back to visible.
            _postLoginDataContainer.Visibility = ViewStates.Gone;

            if (App.isLoggedIn)
            {
                _postLoginDataContainer.Visibility = ViewStates.Visible;
                SetPostLoginData();
                HandleDownloadLayoutVisibility(_assignment);
                SetProductStatus();
                SetCourseCompleteButton();
                SetEnrollmentSection();
                // The feedback section is shown only when CommonUtils reports feedback for this
                // assignment. SetFeedbackSection hides it again for anything that is not a
                // training program.
                SetFeedbackSection(CommonUtils.GetInstance().IsFeebackAvialable(_assignment));

            }
            else
            {
                // Logged-out users get no feedback section, and the download panel starts hidden.
                SetEnrollmentSection();
                SetFeedbackSection(false);
                _downloadLayout.Visibility = ViewStates.Gone;
                // Only a product whose meta business model is exactly "free" may show the download
                // panel and its status when logged out.
                if (_product.Meta != null && _product.Meta.BusinessModel != null && _product.Meta.BusinessModel == "free")
                {
                    HandleDownloadLayoutVisibility(_assignment);
                    SetProductStatus();
                }
            }

        }

        /// <summary>
        /// Shows enrollment dates, seats, approval and status only while the enrollment's session
        /// has not started yet. Otherwise, or with no enrollment, the section is hidden.
        /// </summary>
        void SetEnrollmentSection()
        {
            if (_enrollment != null && !CommonUtils.GetInstance().IsDateTimePassed(_enrollment.SessionStartAt))
            {
                _EnrollmentSection.Visibility = ViewStates.Visible;
                _EnrollStartDate.Text = Utils.StringToDateTimeFormat(Context, _enrollment.StartAt.ToString());
                _EnrollEndDate.Text = Utils.StringToDateTimeFormat(Context, _enrollment.EndAt.ToString());
                _UnEnrollTill.Text = _enrollment.IsUnEnrollment ? Utils.StringToDateTimeFormat(Context, _enrollment.UnEnrollmentAvailableTill.ToString()) : Resources.GetString(Resource.String.not_applicable);
                // Seats left are AvailableSeats minus EnrolledUserCount. For example, 30 and 12
                // give "18".
                _NoOfSeats.Text = (_enrollment.AvailableSeats - _enrollment.EnrolledUserCount).ToString() ?? "";
                _Apprpval.Text = Utils.GetAdminApprovalText(Context, _enrollment.IsAdminApproval);
                _EnrolledDate.Text = Utils.StringToDateTimeFormat(Context, _enrollment.ApprovedTime.ToString());
                _EnrollmentMsg.Text = Utils.GetEnrollStatusMsg(Context, _enrollment);
                // The enrolled-date row is hidden first and shown only for ENROLLED status, so a
                // status change on re-render also hides it.
                _EnrolledDateLayout.Visibility = ViewStates.Gone;
                if (_enrollment.Status == (int)EnrolmentType.ENROLLED)
                {
                    _EnrolledDateLayout.Visibility = ViewStates.Visible;
                }
            }
            else
            {
                _EnrollmentSection.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Called on each assignment render, at the end of the countdown and for enrollments, so
        /// the password row stays hidden after every render.
        /// </summary>
        public void hideShowPasswordView()
        {
            _pswdLayout.Visibility = ViewStates.Gone;
        }

        private void SetCourseCompleteButton()
        {
            _courseCompleteButton.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Fills the logged-in detail block. A non-library assignment uses the assignment fields.
        /// Otherwise an enrollment is used. With neither, the whole post-login container is hidden.
        /// </summary>
        private void SetPostLoginData()
        {
            if (_assignment != null && !_isLibrary)
            {
                _instructors.Text = CommonUtils.GetInstance().GetInstructors(_assignment);
                _assignmentStartDate.Text = " " + Utils.StringToDateTimeFormat(Context, _assignment.StartAt.ToString());
                // A MaxCredit of -1 or 0 shows " --". For example, 5 shows " 5 Points".
                _credits.Text = (_assignment.MaxCredit == -1 || _assignment.MaxCredit == 0) ? " --" : " " + _assignment.MaxCredit.ToString() + " Points";
                // For webinars and classrooms the end-date row shows the start-to-end duration
                // under a "Duration : " label, and the publisher row is hidden. Other assignments
                // show a due date there.
                if (_isWebinar || _isVirtualClassroom || _isPhysicalClassroom || _isClassroom)
                {
                    _publisherLayout.Visibility = ViewStates.Gone;
                    string Duration = CommonUtils.GetInstance().findDifference(_assignment.StartAt.ToString(), _assignment.EndAt.ToString());
                    _assignmentEndDate.Text = Duration;
                    _assignmentEndDateLabel.Text = "Duration : ";
                    _viewRoomField.Visibility = ViewStates.Gone;
                    // The room row is shown only for physical classrooms that carry global
                    // settings. An empty room name shows " --".
                    if (_isPhysicalClassroom && _assignment.GlobalSettingsData != null)
                    {
                        _viewRoomField.Visibility = ViewStates.Visible;
                        _assignmentRoom.Text = string.IsNullOrEmpty(_assignment.GlobalSettingsData.Product.Room) ? " --" : " " + _assignment.GlobalSettingsData.Product.Room;
                    }
                    if (!_isPhysicalClassroom && _assignment.GlobalSettingsData != null)
                    {
                        // For non-physical sessions the password is read from global settings
                        // when they are present, like the room branch above.
                        _passowrd.Text = " " + _assignment.GlobalSettingsData.Product.Password;
                    }
                }
                else
                {
                    // Non-session assignments put the formatted EndAt in the end-date row and the
                    // start-to-end difference in the duration row.
                    _assignmentEndDate.Text = " " + Utils.StringToDateTimeFormat(Context, _assignment.EndAt.ToString());
                    _assignmentEndDateLabel.Text = "Due Date :";
                    string assignmentDuration = CommonUtils.GetInstance().findDifference(_assignment.StartAt.ToString(), _assignment.EndAt.ToString());
                    _duration.Text = assignmentDuration;
                }
                // A training plan id above 0 with a non-empty name shows the plan block, filled
                // with both the program and the plan name.
                if (_assignment.TrainingPlanId > 0 && !string.IsNullOrEmpty(_assignment.TrainingPlanName))
                {
                    _trainingPlanInfoLayout.Visibility = ViewStates.Visible;
                    _trainingProgram.Text = " " + _assignment.TrainingProgramName;
                    _trainingPlan.Text = " " + _assignment.TrainingPlanName;
                }
                // When the assignment belongs to a training program, a regular item shows the
                // program name. A training program item instead hides the instructor and duration
                // rows.
                if (_assignment.TrainingProgramId > 0 && !string.IsNullOrEmpty(_assignment.TrainingProgramName))
                {
                    if (_assignment.ProductType != ProductType.trainingProgram.ToString())
                    {
                        _trainingProgramInfoLayout.Visibility = ViewStates.Visible;
                        _trainingProgram.Text = " " + _assignment.TrainingProgramName;
                    }
                    else
                    {
                        _instructorsLayout.Visibility = ViewStates.Gone;
                        _durationLayout.Visibility = ViewStates.Gone;
                    }
                }
                // These three steps run for every assignment render, so the password row, the
                // expiry label and the attempts line are reset each time.
                hideShowPasswordView();
                SetExperyStatus(_assignment);
                SetOrResetAssignmentStatusAndViews();
            }
            else if (_enrollment != null)
            {
                // Runs when there is no assignment, or in library mode, and an enrollment exists.
                SetAssignmentDataForEnroll();
            }
            else
            {
                // With neither an assignment nor an enrollment, the container made visible by
                // HandlePrePostLayoutVisibility is hidden again.
                _postLoginDataContainer.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Builds the detail block from an enrollment instead of an assignment. The expiry rows,
        /// training plan block and credits are always hidden here. The attempts line assumes no
        /// attempts made yet.
        /// </summary>
        private void SetAssignmentDataForEnroll()
        {
            hideShowPasswordView();
            _assignmentExpry.Visibility = ViewStates.Gone;
            _assignmentExpryDate.Visibility = ViewStates.Gone;
            // An attempt limit of 0 hides the attempts line.
            _attemptLeft.Visibility = _enrollment.AttemptLimit == 0 ? ViewStates.Gone : ViewStates.Visible;
            // Called with attempt 0 and both statuses "NOT_ATTEMPTED", so the NOT_ATTEMPTED branch
            // builds "limit of limit" attempts left. For example, a limit of 3 gives 3 of 3.
            _attemptLeft.FromHtml(GetLastAttemptStatus(0, _enrollment.AttemptLimit, "NOT_ATTEMPTED", "NOT_ATTEMPTED"));
            var _allinstructors = CommonUtils.GetInstance().GetInstructors(_enrollment);
            _instructorsLayout.Visibility = _allinstructors == PUBLISHER_NAME ? ViewStates.Gone : ViewStates.Visible;
            _instructors.Text = _allinstructors;
            _trainingPlanInfoLayout.Visibility = ViewStates.Gone;
            _assignmentStartDate.Text = " " + Utils.StringToDateTimeFormat(Context, _enrollment.StartAt.ToString());
            _creditLayout.Visibility = ViewStates.Gone;
            // The classroom flags are recomputed from the enrollment and replace the values
            // LoadAssignmentData set from the assignment.
            _isPhysicalClassroom = CommonUtils.GetInstance().isPhysicalClassroom(_enrollment);
            _isVirtualClassroom = CommonUtils.GetInstance().isVirtualClassroom(_enrollment);
            if (_isWebinar || _isVirtualClassroom || _isPhysicalClassroom || _isClassroom)
            {
                _attemptLeft.Visibility = ViewStates.Gone;
                _publisherLayout.Visibility = ViewStates.Gone;
                // Sessions show the enrollment's stored Duration, formatted by
                // CommonUtils.GetDuration, rather than a start-to-end difference. The attempts
                // line is hidden for them.
                string c_Duration = CommonUtils.GetDuration(_enrollment.Duration);
                _assignmentEndDate.Text = c_Duration;
                _assignmentEndDateLabel.Text = "Duration : ";
                _viewRoomField.Visibility = ViewStates.Gone;
                if (_isPhysicalClassroom && _enrollment.GlobalSettingsData != null)
                {
                    _viewRoomField.Visibility = ViewStates.Visible;
                    _assignmentRoom.Text = string.IsNullOrEmpty(_enrollment.GlobalSettingsData.Product.Room) ? " --" : " " + _enrollment.GlobalSettingsData.Product.Room;
                }
                if (!_isPhysicalClassroom && _enrollment.GlobalSettingsData != null)
                {
                    _passowrd.Text = " " + _enrollment.GlobalSettingsData.Product.Password;
                }
            }
            else
            {
                _assignmentEndDate.Text = " " + Utils.StringToDateTimeFormat(Context, _enrollment.EndAt.ToString());
                _assignmentEndDateLabel.Text = "Due Date :";
            }
        }

        /// <summary>
        /// Fills the content every visitor sees. A row whose value is missing, empty or the "--"
        /// placeholder is hidden. The description and objective HTML are loaded into their
        /// WebViews.
        /// </summary>
        private void SetPreLoginDetails()
        {
            // The course duration row needs a meta Duration above 0. Otherwise the row is hidden.
            if (_product.Meta != null && _product.Meta.Duration > 0)
            {
                _CourseDuration.Text = CommonUtils.GetDuration(_product.Meta.Duration).Trim();
            }
            else
            {
                _CourseDurationLayout.Visibility = ViewStates.Gone;
            }
            _Learner.Text = CommonUtils.GetInstance().FetchThisCourseIsFor(_product.CustomMeta);
            // The learners row is hidden when FetchThisCourseIsFor returns the "--" placeholder.
            _learnersLayout.Visibility = _Learner.Text == PUBLISHER_NAME ? ViewStates.Gone : ViewStates.Visible;
            // Publisher names from meta are used when they exist. When the fetcher returns "--",
            // the product's own Publisher field is used instead.
            string _publisherNameVar = CommonUtils.GetInstance().FetchPublishers(_product.Meta).Equals(PUBLISHER_NAME) ? _product.Publisher : CommonUtils.GetInstance().FetchPublishers(_product.Meta);
            _publisherName.Text = _publisherNameVar;
            // The row is hidden for both the placeholder and an empty string. The Publisher
            // fallback above may be empty.
            _publisherLayout.Visibility = (_publisherNameVar == PUBLISHER_NAME || _publisherNameVar == "") ? ViewStates.Gone : ViewStates.Visible;
            var overview = _product.Description ?? "";
            var speciality = "";
            var objective = "";
            if (_product.Meta != null && _product.Meta.Objective != null)
            {
                objective = _product.Meta.Objective;
            }
            if (_product.CustomMeta != null && _product.CustomMeta.Speciality != null)
            {
                speciality = _product.CustomMeta.Speciality;
            }

            // Each WebView gets a MywebviewClient, so tapped web and mailto links open outside the
            // app.
            _overviewWeb.SetWebViewClient(new MywebviewClient(Context));
            // A null base URL with inline HTML means only absolute links in the description
            // resolve.
            _overviewWeb.LoadDataWithBaseURL(null, overview, "text/html", "UTF-8", null);
            _overviewWeb.Settings.BuiltInZoomControls = false;
            _overviewWeb.Settings.DefaultFontSize = 14;
            _objectiveWeb.SetWebViewClient(new MywebviewClient(Context));
            _objectiveWeb.LoadDataWithBaseURL(null, objective, "text/html", "UTF-8", null);
            _objectiveWeb.Settings.BuiltInZoomControls = false;
            _objectiveWeb.Settings.DefaultFontSize = 14;
            // Empty content hides the layout, but nothing here makes it visible again, so a hidden
            // section stays hidden on later renders of the same view.
            if (overview == "")
            {
                _overviewLayout.Visibility = ViewStates.Gone;
            }
            if (objective == "")
            {
                _objectiveLayout.Visibility = ViewStates.Gone;
            }
            _speciality.Text = speciality;
            if (speciality == "")
            {
                _specialityLayout.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Binds every view by id and attaches the password copy and feedback click handlers. It
        /// needs _product already loaded, because it reads ProductType. The download button
        /// handlers are attached separately through SetUpButtonEvents.
        /// </summary>
        private void GetComponentsFromLayout(View view)
        {
            // The root view itself is the scroll view that OnCountDownTimeOver invalidates.
            _scrollview = (NestedScrollView)view;
            _downloadHeading = (TextView)view.FindViewById(Resource.Id.textHeading);
            _downloadProgressText = (TextView)view.FindViewById(Resource.Id.textProgress);
            _downloadcCancelBtn = (Button)view.FindViewById(Resource.Id.btn_download_cancel);
            _downloadIndeterminateCancelBtn = (Button)view.FindViewById(Resource.Id.btn_download_indeterminate_cancel);
            _downloadDeleteBtn = (Button)view.FindViewById(Resource.Id.btn_delete);
            _downloadStartLayout = (LinearLayout)view.FindViewById(Resource.Id.downloadStartLayout);
            _downloadProgressIndeterminate = (LinearLayout)view.FindViewById(Resource.Id.downloadProgressIndeterminate);
            _downloadPauseResumeLayout = (LinearLayout)view.FindViewById(Resource.Id.downloadPauseResumeLayout);
            _downloadCompletedLayout = (LinearLayout)view.FindViewById(Resource.Id.downloadCompletedLayout);
            _downloadLayout = (RelativeLayout)view.FindViewById(Resource.Id.downloadLayout);
            _downloadProgress = (ProgressBar)view.FindViewById(Resource.Id.downloadProgress);
            FeedbackSectionView = view.FindViewById(Resource.Id.FeedbackSection);
            CourseFeedbackBtn = (TextView)view.FindViewById(Resource.Id.btn_course_feedback);
            TrainingFeedbackBtn = view.FindViewById<TextView>(Resource.Id.btn_training_feedback);
            InstructorFeedbackBtn = (TextView)view.FindViewById(Resource.Id.btn_instructor_feedback);
            CourseCompleteTick = (ImageView)view.FindViewById(Resource.Id.icon_course_complete);
            CourseFeedbackTick = (ImageView)view.FindViewById(Resource.Id.icon_course_feedback);
            InstructorFeedbackTick = (ImageView)view.FindViewById(Resource.Id.icon_instructor_feedabck);
            CourseCompleteMsg = (TextView)view.FindViewById(Resource.Id.msg_course_complete);
            CourseFeedbackMsg = (TextView)view.FindViewById(Resource.Id.msg_course_feedback);
            InstructorFeedbackMsg = (TextView)view.FindViewById(Resource.Id.msg_instructor_feedback);
            InstructorFeedbackView = view.FindViewById(Resource.Id.view_instructor_feedback);
            CourseFeedbackView = view.FindViewById(Resource.Id.view_course_feedback);
            CourseFeedbackDate = (TextView)view.FindViewById(Resource.Id.tv_course_feedback_date);
            InstructorFeedbackDate = (TextView)view.FindViewById(Resource.Id.tv_instructor_feedback_date);
            CourseFeedbackType = (TextView)view.FindViewById(Resource.Id.tv_course_feedback_type);
            InstructorFeedbackType = (TextView)view.FindViewById(Resource.Id.tv_instructor_feedback_type);
            CourseFeedbackInfoView = view.FindViewById(Resource.Id.view_course_feedback_info);
            InstructorFeedbackInfoView = view.FindViewById(Resource.Id.view_instructor_feedback_info);
            _EnrollmentSection = view.FindViewById(Resource.Id.EnrollmentSection);
            _EnrollStartDate = (TextView)view.FindViewById(Resource.Id.tv_enroll_start_date);
            _EnrollEndDate = view.FindViewById<TextView>(Resource.Id.tv_enroll_end_date);
            _UnEnrollTill = (TextView)view.FindViewById(Resource.Id.tv_unenroll_available_till);
            _NoOfSeats = (TextView)view.FindViewById(Resource.Id.tv_available_seats);
            _Apprpval = (TextView)view.FindViewById(Resource.Id.tv_is_admin_approval);
            _EnrolledDateLayout = view.FindViewById(Resource.Id.EnrolledDateLayout);
            _EnrolledDate = (TextView)view.FindViewById(Resource.Id.tv_enrolled_date);
            _EnrollmentMsg = (TextView)view.FindViewById(Resource.Id.tv_enrollment_status_msg);
            _copyPasswordBtn = (Button)view.FindViewById(Resource.Id.btn_password_copy);
            _passowrd = (TextView)view.FindViewById(Resource.Id.label_passowrd);
            // textHeading is also bound as _downloadHeading, so the sentence set on _downloadText
            // below is the text that heading finally shows.
            _downloadText = (TextView)view.FindViewById(Resource.Id.textHeading);

            _trainingProgram = (TextView)view.FindViewById(Resource.Id.label_training_program);
            _trainingPlan = (TextView)view.FindViewById(Resource.Id.label_training_plan);
            _trainingPlanInfoLayout = view.FindViewById(Resource.Id.training_plan_info);
            _trainingProgramInfoLayout = view.FindViewById(Resource.Id.training_program_info);
            _instructors = (TextView)view.FindViewById(Resource.Id.label_instructor_count);
            _instructorsLayout = view.FindViewById(Resource.Id.instructors);
            _assignmentStartDate = (TextView)view.FindViewById(Resource.Id.assignment_start_date);
            _assignmentEndDate = (TextView)view.FindViewById(Resource.Id.assignment_end_date);
            _assignmentEndDateLabel = (TextView)view.FindViewById(Resource.Id.assignment_end_date_label);
            _assignmentRoom = (TextView)view.FindViewById(Resource.Id.assignment_room);
            _attemptLeft = (TextView)view.FindViewById(Resource.Id.label_attempt_left);
            _assignmentExpry = (TextView)view.FindViewById(Resource.Id.label_assignment_expry);
            _assignmentExpryDate = (TextView)view.FindViewById(Resource.Id.label_assignment_expry_date);
            _postLoginDataContainer = (LinearLayout)view.FindViewById(Resource.Id.post_login_data);
            _credits = (TextView)view.FindViewById(Resource.Id.assignment_credit);
            _duration = (TextView)view.FindViewById(Resource.Id.assignment_duration);
            _creditLayout = view.FindViewById(Resource.Id.creditLayout);
            _durationLayout = view.FindViewById(Resource.Id.durationLayout);
            // Both spellings "eBook" and "ebook" get the e-book heading string.
            if (_product.ProductType.Equals("eBook") || _product.ProductType.Equals("ebook"))
            {
                _downloadHeading.Text = Resources.GetString(Resource.String.DOWNLOAD_EBOOK23);
            }
            // ProductType must be non-empty, because its first character is read. For example,
            // "VIDEO" gives "Download Video for offline viewing."
            _downloadText.Text = "Download " + char.ToUpperInvariant(_product.ProductType[0]) + _product.ProductType.Substring(1).ToLower() + " for offline viewing.";
            _downloadPauseBtn = (Button)view.FindViewById(Resource.Id.btn_download_pause);
            _downloadWaitingLayout = (LinearLayout)view.FindViewById(Resource.Id.downloadWaitingLayout);
            _pswdLayout = (LinearLayout)view.FindViewById(Resource.Id.pswdLayout);
            _cancelWaiting = (Button)view.FindViewById(Resource.Id.btn_cancel_waiting);
            _CountDownMsg = (TextView)view.FindViewById(Resource.Id.countdown_msg);
            _CountDownTimer = view.FindViewById(Resource.Id.assignment_start_label);
            _CountDownDays = (TextView)view.FindViewById(Resource.Id.label_countdown_days);
            _CountDownHours = (TextView)view.FindViewById(Resource.Id.label_countdown_hours);
            _CountDownMins = (TextView)view.FindViewById(Resource.Id.label_countdown_mins);
            _viewRoomField = view.FindViewById(Resource.Id.roomDetail);
            _courseCompleteButton = (Button)view.FindViewById(Resource.Id.btn_mark_course_complete);
            _CourseDurationLayout = view.FindViewById(Resource.Id.courseDurationLayout);
            _objectiveLayout = view.FindViewById(Resource.Id.objectiveLayout);
            _learnersLayout = view.FindViewById(Resource.Id.learnersLayout);
            _publisherLayout = view.FindViewById(Resource.Id.publisherLayout);

            _overviewLayout = view.FindViewById(Resource.Id.overviewLayout);
            _specialityLayout = view.FindViewById(Resource.Id.specialityLayout);
            _publisherName = (TextView)view.FindViewById(Resource.Id.publisherName);
            _publisherLayout = view.FindViewById(Resource.Id.publisherLayout);
            _downloadProgressText = (TextView)view.FindViewById(Resource.Id.textProgress);
            _overviewWeb = (WebView)view.FindViewById(Resource.Id.overviewWeb);
            _objectiveWeb = (WebView)view.FindViewById(Resource.Id.objectiveWeb);
            _speciality = (TextView)view.FindViewById(Resource.Id.specialityTxt);
            _Learner = (TextView)view.FindViewById(Resource.Id.practices);
            _CourseDuration = (TextView)view.FindViewById(Resource.Id.courseDurationTxt);
            // Copies the visible password text, trimmed of the leading space that SetPostLoginData
            // adds.
            _copyPasswordBtn.Click += (sender, e) =>
            {
                string toastMsg = _passowrd.Text.ToString().Trim();
                CopyToClipBoard(toastMsg);
            };
            // Needs a connection and the _instructorFeedbacks list filled by SetFeedbackSection.
            // With more than one entry the user picks an instructor in a popup. Otherwise the
            // first entry's Id is opened directly.
            InstructorFeedbackBtn.Click += (sender, e) =>
            {
                if (Utils.Isconnected())
                {
                    // The popup calls back into OnInstructorSelected with the chosen feedback Id.
                    if (_instructorFeedbacks.Count > 1)
                    {
                        Utils.ShowInstructorsFeedbackPopup(Activity, _instructorFeedbacks, OnInstructorSelected);
                    }
                    else
                    {
                        OnInstructorSelected(_instructorFeedbacks[0].Id);
                    }
                }
                else
                {
                    Utils.ShowDialog(Activity, Resources.GetString(Resource.String.feedback_offline), Resources.GetString(Resource.String.offline_message), Resources.GetString(Resource.String.OK9));
                }
            };
            // Sets _readerLaunched so that OnResume re-renders after FeedbackActivity closes. The
            // intent carries the assignment number and the course feedback Id from
            // SetFeedbackSection.
            TrainingFeedbackBtn.Click += (sender, e) =>
            {
                if (Utils.Isconnected())
                {
                    _readerLaunched = true;
                    var intent = new Intent(Context, typeof(FeedbackActivity));
                    intent.PutExtra("assignmentId", _assignment.AssignmentNumber);
                    intent.PutExtra("assignmentFeedbackId", _courseFeedback.Id);
                    Context.StartActivity(intent);
                    Activity.OverridePendingTransition(Resource.Animation.fade_in, Resource.Animation.fade_out);
                }
                else
                {
                    Utils.ShowDialog(Activity, Resources.GetString(Resource.String.feedback_offline), Resources.GetString(Resource.String.offline_message), Resources.GetString(Resource.String.OK9));
                }
            };
            // Same flow as the training feedback button: it opens FeedbackActivity for the course
            // feedback, or shows the offline dialog when there is no connection.
            CourseFeedbackBtn.Click += (sender, e) =>
            {
                if (Utils.Isconnected())
                {
                    _readerLaunched = true;
                    var intent = new Intent(Context, typeof(FeedbackActivity));
                    intent.PutExtra("assignmentId", _assignment.AssignmentNumber);
                    intent.PutExtra("assignmentFeedbackId", _courseFeedback.Id);
                    Context.StartActivity(intent);
                    Activity.OverridePendingTransition(Resource.Animation.fade_in, Resource.Animation.fade_out);
                }
                else
                {
                    Utils.ShowDialog(Activity, Resources.GetString(Resource.String.feedback_offline), Resources.GetString(Resource.String.offline_message), Resources.GetString(Resource.String.OK9));
                }
            };
        }

        /// <summary>
        /// Opens FeedbackActivity for one instructor's feedback record and marks _readerLaunched,
        /// so the page is rebuilt on return.
        /// </summary>
        private void OnInstructorSelected(int InstructorFeedbackId)
        {
            _readerLaunched = true;
            var intent = new Intent(Context, typeof(FeedbackActivity));
            intent.PutExtra("assignmentId", _assignment.AssignmentNumber);
            intent.PutExtra("assignmentFeedbackId", InstructorFeedbackId);
            Context.StartActivity(intent);
            Activity.OverridePendingTransition(Resource.Animation.fade_in, Resource.Animation.fade_out);
        }

        /// <summary>
        /// Only training programs may show feedback. For them it sets the completion tick and
        /// message, and the course feedback row with its date, type and buttons. It also caches
        /// _courseFeedback and _instructorFeedbacks for the click handlers.
        /// </summary>
        private void SetFeedbackSection(bool hideOrShow)
        {

            // The visibility is set from the argument first. The training-program check below can
            // then override it to Gone.
            FeedbackSectionView.Visibility = hideOrShow ? ViewStates.Visible : ViewStates.Gone;
            // Returns before any assignment field is read. Logged-out renders pass false, and
            // _assignment may be null there.
            if (!_isTrainingProgram)
            {
                FeedbackSectionView.Visibility = ViewStates.Gone;
                return;
            }

            if (hideOrShow)
            {
                // The tick is only reserved as Invisible when the course is not complete, so the
                // row keeps its layout space.
                var _isCourseCompleted = CommonUtils.GetInstance().IsCourseCompleted(_assignment.CourseStatus);
                FeedbackSectionView.Visibility = ViewStates.Visible;
                CourseCompleteTick.Visibility = _isCourseCompleted ? ViewStates.Visible : ViewStates.Invisible;
                string _ProductTypeName = "";
                if (string.Equals(_assignment.ProductType, ProductType.trainingProgram.ToString(), StringComparison.OrdinalIgnoreCase))
                {
                    _ProductTypeName = "Training Program";
                }
                else
                {
                    _ProductTypeName = "Course";
                }

                // String is aliased to Java.Lang.String, so this is Java's String.Format with the
                // product type name as the argument.
                CourseCompleteMsg.Text = String.Format(GetString(Resource.String.feedback_course_complete), _ProductTypeName);

                // "Time passed" means the end date has gone by while the course is still
                // incomplete. This turns the completion tick into a visible red cross.
                bool _isTimePassed = CommonUtils.GetInstance().IsDateTimePassed(_assignment.EndAt) && !CommonUtils.GetInstance().IsCourseCompleted(_assignment.CourseStatus);
                if (_isTimePassed)
                {
                    CourseCompleteTick.SetImageResource(Resource.Drawable.Cross_red);
                    CourseCompleteTick.Visibility = ViewStates.Visible;
                }
                else
                {
                    CourseCompleteTick.SetImageResource(Resource.Drawable.non_active_green);
                }


                // Both lists come from the assignment's AssignmentFeedbacks. The course feedback
                // row is hidden when no course feedback exists.
                _courseFeedback = CommonUtils.GetInstance().GetCourseFeedback(_assignment.AssignmentFeedbacks);
                _instructorFeedbacks = CommonUtils.GetInstance().GetInstructorFeedbacks(_assignment.AssignmentFeedbacks);
                CourseFeedbackView.Visibility = _courseFeedback == null ? ViewStates.Gone : ViewStates.Visible;
                if (_courseFeedback != null)
                {

                    bool _iscompleted = (_courseFeedback.status == "COMPLETED");
                    CourseFeedbackView.Visibility = ViewStates.Visible;
                    // The format receives "2", the product type name, and "Mandatory" or
                    // "Optional" from isMandatory.
                    CourseFeedbackMsg.Text = String.Format(GetString(Resource.String.feedback_course_feedback), "2" , _ProductTypeName, _courseFeedback.isMandatory ? "Mandatory" : "Optional");

                    if (_iscompleted)
                    {
                        CourseFeedbackTick.Visibility = ViewStates.Visible;
                        CourseFeedbackInfoView.Visibility = ViewStates.Gone;
                        CourseFeedbackBtn.Visibility = ViewStates.Gone;
                        TrainingFeedbackBtn.Visibility = ViewStates.Gone;
                    }
                    else
                    {
                        CourseFeedbackTick.Visibility = ViewStates.Invisible;
                        // Incomplete feedback shows the info block only once the course is
                        // complete. The course or training button is chosen by _isTrainingProgram,
                        // and at this point that flag is true.
                        CourseFeedbackInfoView.Visibility = _isCourseCompleted ? ViewStates.Visible : ViewStates.Gone;
                        CourseFeedbackBtn.Visibility = (_isCourseCompleted && !_isTrainingProgram) ? ViewStates.Visible : ViewStates.Gone;
                        TrainingFeedbackBtn.Visibility = (_isCourseCompleted && _isTrainingProgram) ? ViewStates.Visible : ViewStates.Gone;
                        CourseFeedbackDate.Text = Utils.StringToDateTimeFormat(Context, _courseFeedback.EndAt.ToString());
                        CourseFeedbackType.Text = _courseFeedback.IsAnonymous ? "Anonymous" : "Non-Anonymous";
                        // A passed feedback deadline, or a passed course end while incomplete,
                        // replaces the tick with a red cross and hides the info and both buttons.
                        if (CommonUtils.GetInstance().IsDateTimePassed(_courseFeedback.EndAt) || _isTimePassed)
                        {
                            CourseFeedbackTick.SetImageResource(Resource.Drawable.Cross_red);
                            CourseFeedbackTick.Visibility = ViewStates.Visible;
                            CourseFeedbackInfoView.Visibility = ViewStates.Gone;
                            CourseFeedbackBtn.Visibility = ViewStates.Gone;
                            TrainingFeedbackBtn.Visibility = ViewStates.Gone;
                        }
                        else
                        {
                            CourseFeedbackTick.SetImageResource(Resource.Drawable.non_active_green);
                        }
                        
                    }


                }

                // The instructor feedback row is always hidden in this branch.
                InstructorFeedbackView.Visibility = ViewStates.Gone;
            }


        }

        /// <summary>
        /// Hides the download panel when CommonUtils disables download for this assignment and
        /// product. Otherwise it shows the panel and attaches the button handlers on the first call
        /// for this view.
        /// </summary>
        private void HandleDownloadLayoutVisibility(Assignment assignment)
        {
            if (CommonUtils.GetInstance().DisbaleDownloadForAssignment(assignment, _product))
            {
                _downloadLayout.Visibility = ViewStates.Gone;
            }
            else
            {
                _downloadLayout.Visibility = ViewStates.Visible;
                // Handlers are added with +=, so they are attached only once per created view.
                if (!_buttonEventsSet)
                {
                    SetUpButtonEvents();
                    _buttonEventsSet = true;
                }
            }
        }

        /// <summary>
        /// Builds the attempts line as text or an HTML fragment that FromHtml renders. A
        /// productStatus of "NOT_ATTEMPTED" forces the attempt count to 0 before the switch on
        /// lastAttemptStatus.
        /// </summary>
        private string GetLastAttemptStatus(int attempt, int attemptlimit, string lastAttemptStatus, string productStatus)
        {
            attempt = productStatus == "NOT_ATTEMPTED" ? 0 : attempt;
            switch (lastAttemptStatus)
            {
                case "PASSED":
                case "COMPLETED":
                case "BROWSED":
                case "FAILED":
                    // For a finished attempt, reaching the limit shows the limit message.
                    // Otherwise the count is shown, for example attempt 1 with limit 3 gives "1 of
                    // 3" plus the completed string.
                    if (attempt >= attemptlimit)
                    {
                        return Resources.GetString(Resource.String.attemptsReachedLimit23);
                    }
                    else
                    {
                        return attempt + " " + Resources.GetString(Resource.String.of) + " " + attemptlimit + " " + Resources.GetString(Resource.String.attemptsCompleted20);
                    }
                case "INCOMPLETE":
                case "IN_COMPLETE":
                    // Incomplete attempts show the count with CommonUtils' superscript suffix and
                    // "(of limit)", wrapped in a coloured span.
                    return "<span style=\"color:#05896e\">" + attempt + "<sup>" + CommonUtils.GetInstance().GetSuperscript(attempt) + "</sup> (" + Resources.GetString(Resource.String.of) + " " + attemptlimit + ") " + Resources.GetString(Resource.String.and33) + "</span>";
                case "NOT_ATTEMPTED":
                    // Attempts left are the limit minus the attempt. For example, a limit of 3
                    // with attempt 0 gives 3.
                    int left = attemptlimit - attempt;
                    return left + " " + Resources.GetString(Resource.String.of) + " " + attemptlimit + " " + Resources.GetString(Resource.String.attemptsLeft24);
                // Any unknown status, or a null one, falls to the not-applicable string.
                default:
                    return Resources.GetString(Resource.String.not_applicable);
            }
        }

        /// <summary>
        /// Chooses the expiry label and date. An expired or past assignment shows only the stop
        /// label, a non-upcoming one shows the end date, and an upcoming one shows the start date.
        /// The only caller passes _assignment, so the parameter and the field are the same object.
        /// </summary>
        private void SetExperyStatus(Assignment assignment)
        {
            string _label = "";
            string _expiryDate = "";
            if (assignment.AssignmentExpired || AssignmentHelper.GetAssignmentTime(_assignment) == AssignmentTime.PAST)
            {
                _label = Resources.GetString(Resource.String.stocpdate19);
            }
            else if (_assignment.ProductStatus != "UPCOMING")
            {
                // "UPCOMING" is compared case-sensitively here, unlike the case-insensitive check
                // in HandleAttemptsLeftView.
                _label = Resources.GetString(Resource.String.ends12);
                _expiryDate = " " + Utils.StringToDateTimeFormat(Context, _assignment.EndAt.ToString());
            }
            else
            {
                // An upcoming assignment shows when it starts instead of when it ends.
                _label = Resources.GetString(Resource.String.start12);
                _expiryDate = " " + Utils.StringToDateTimeFormat(Context, _assignment.StartAt.ToString());
            }
            _assignmentExpry.Text = _label;
            _assignmentExpryDate.Text = _expiryDate;
        }

        /// <summary>
        /// Wires the download panel. Each button checks the stored download status from the DB
        /// before it forwards a DOWNLOAD, PAUSE or DELETE action to the base class, so taps that do
        /// not match the current status do nothing.
        /// </summary>
        private void SetUpButtonEvents()
        {
            _downloadcCancelBtn.Click += (a, c) =>
            {
                DownloadCancelEvent();
            };

            _downloadIndeterminateCancelBtn.Click += (a, c) =>
            {
                DownloadCancelEvent();
            };

            // The bar and text are reset before the download starts, and the start is requested
            // only when the status is still not-downloaded.
            _downloadStartLayout.Click += (sender, e) =>
            {
                _downloadProgress.Progress = 100;
                _downloadProgressText.Text = "0%";
                if (DBService.GetDB().GetStatus(_product.ProductId) == CommonUtils.DOWNLOAD_STATUS_NOT_DOWNLOADED)
                {
                    OnShelfItemClicked(_product, ShlefItemClickListener.DOWNLOAD);
                }
            };

            _downloadDeleteBtn.Click += (sender, e) =>
            {
                if (DBService.GetDB().GetStatus(_product.ProductId) == CommonUtils.DOWNLOAD_STATUS_DOWNLOADED)
                {
                    ShowOfflineDeleteDialogue();
                }
            };
            // The button label flips to the action the next tap will perform. From the paused
            // status it resumes and shows Pause. From any other status it pauses and shows Resume.
            _downloadPauseBtn.Click += (sender, e) =>
            {
                if (DBService.GetDB().GetStatus(_product.ProductId) == CommonUtils.DOWNLOAD_STATUS_PAUSED)
                {
                    _downloadPauseBtn.Text = Resources.GetString(Resource.String.PAUSE8);
                    OnShelfItemClicked(_product, ShlefItemClickListener.DOWNLOAD);
                }
                else
                {
                    _downloadPauseBtn.Text = Resources.GetString(Resource.String.RESUME14);
                    OnShelfItemClicked(_product, ShlefItemClickListener.PAUSE);
                }
            };

            // Cancelling a queued download goes through the same reset-and-cancel path as the
            // progress cancel buttons.
            _cancelWaiting.Click += (sender, e) =>
            {
                DownloadCancelEvent();

            };
        }

        /// <summary>
        /// Puts the text on the system clipboard as plain text and confirms it with a short toast.
        /// </summary>
        private void CopyToClipBoard(string text)
        {
            ClipboardManager clipboard = (ClipboardManager)Context.GetSystemService(Context.ClipboardService);
            ClipData clip = ClipData.NewPlainText("Clip_Text", text);
            clipboard.PrimaryClip = clip;
            Toast.MakeText(Context, "The Password is copied to Clipboard", ToastLength.Short).Show();
        }

        /// <summary>
        /// Progress events for other products are ignored. A matching event re-reads the status
        /// from the DB and redraws the download panel.
        /// </summary>
        protected override void UpdateCardForProgressChange(int productId, bool sort)
        {
            if (_product.ProductId != productId)
                return;
            else
                SetProductStatus();
        }

        /// <summary>
        /// Asks for confirmation before removing the offline copy. OK forwards DELETE and redraws
        /// the status. Both buttons dismiss the dialog.
        /// </summary>
        private void ShowOfflineDeleteDialogue()
        {
            // Declared before the lambdas so both callbacks can capture it. Create assigns it
            // before Show, so it is set by the time a button is tapped.
            Dialog dialog = null;
            AlertDialog.Builder builder = new AlertDialog.Builder(Activity);
            builder.SetTitle(Activity.Resources.GetString(Resource.String.OfflineCourseRemovetitle29));
            builder.SetMessage(Activity.Resources.GetString(Resource.String.offlinecourseRemovemessage29));

            builder.SetPositiveButton(Activity.Resources.GetString(Resource.String.OK9), (senderAlert, args1) =>
            {
                OnShelfItemClicked(_product, ShlefItemClickListener.DELETE);
                SetProductStatus();
                dialog.Dismiss();
            });

            builder.SetNegativeButton(Activity.Resources.GetString(Resource.String.CANCEL11), (senderAlert, args1) =>
            {
                dialog.Dismiss();
            });

            dialog = builder.Create();
            dialog.Show();
        }

        /// <summary>
        /// Currently this only refreshes the attempts line for the loaded assignment.
        /// </summary>
        private void SetOrResetAssignmentStatusAndViews()
        {
            HandleAttemptsLeftView(_assignment);
        }

        /// <summary>
        /// Webinars, classrooms and B2C mode hide the expiry and attempts rows. Products with a
        /// ProductTypeId other than 2 hide only the attempts line. For type 2 the attempts line is
        /// hidden when the status is OVERDUE or UPCOMING, compared without regard to case, and
        /// shown with GetLastAttemptStatus text otherwise.
        /// </summary>
        private void HandleAttemptsLeftView(Assignment assignment)
        {
            if (_isWebinar || _isPhysicalClassroom || _isVirtualClassroom || _isClassroom || CommonUtils.GetInstance().IsB2C())
            {
                _assignmentExpry.Visibility = ViewStates.Gone;
                _assignmentExpryDate.Visibility = ViewStates.Gone;
                _attemptLeft.Visibility = ViewStates.Gone;
            }
            else if (_product.ProductTypeId != 2)
            {
                // The expiry rows stay as SetExperyStatus set them. Only the attempts line is
                // hidden.
                _attemptLeft.Visibility = ViewStates.Gone;
            }
            else
            {
                if (string.Equals(assignment.ProductStatus, "OVERDUE", StringComparison.OrdinalIgnoreCase) || string.Equals(assignment.ProductStatus, "UPCOMING", StringComparison.OrdinalIgnoreCase))
                {
                    _attemptLeft.Visibility = ViewStates.Gone;
                }
                else
                {
                    _attemptLeft.Visibility = ViewStates.Visible;
                    _attemptLeft.FromHtml(GetLastAttemptStatus(assignment.LastAttempt, assignment.AttemptLimit, assignment.LastAttemptStatus, assignment.ProductStatus));
                }
            }
        }

        /// <summary>
        /// A viewType of 1 marks _readerLaunched, so OnResume rebuilds the page afterwards. The
        /// base call always receives the parent's animation image view instead of the view
        /// argument.
        /// </summary>
        public override void OnShelfItemClicked(object obj, int viewType, object view = null)
        {
            if (viewType.Equals(1))
            {
                _readerLaunched = true;
            }
            // Requires _listener, which OnAttach sets only when the parent fragment implements
            // IMessageChildViews.
            base.OnShelfItemClicked(obj, viewType, _listener.GetImageViewForAnimation());
            
        }

        /// <summary>
        /// After a launched screen returns, it re-renders the page, clears the flag, and asks the
        /// parent to refresh its results.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();

            // The flag is cleared after the re-render, so this runs once for each launch.
            if (_readerLaunched)
            {
                HandlePrePostLayoutVisibility();
                _readerLaunched = false;
                if (_listener != null)
                {
                    _listener.RefreshResultData();
                }
                // A past assignment also needs the parent to reload its data and status.
                if(AssignmentHelper.GetAssignmentTime(_assignment)== AssignmentTime.PAST)
                _listener.RePopulateAssignmentDataAndStatus();
            }
        }

        /// <summary>
        /// Maps the DB download status to one of the panel's layouts and its progress values. A
        /// status outside these five cases leaves the panel unchanged.
        /// </summary>
        private void SetProductStatus()
        {
            // This overload takes the Product, while the click handlers query the status by
            // ProductId.
            switch (DBService.GetDB().GetStatus(_product))
            {
                case CommonUtils.DOWNLOAD_STATUS_NOT_DOWNLOADED:
                    InitiateDownload();
                    _downloadProgress.Progress = 0;
                    _downloadProgressText.Text = "0%";
                    break;
                case CommonUtils.DOWNLOAD_STATUS_DOWNLOADED:
                    DownloadCompleted();
                    _downloadProgress.Progress = 100;
                    _downloadProgressText.Text = "0%";
                    break;
                case CommonUtils.DOWNLOAD_STATUS_QUEUED:
                    DownloadWaitingStatus();
                    break;
                case CommonUtils.DOWNLOAD_STATUS_DOWNLOADING:
                    PauseResumeStatus();
                    SetDownloadProgressValue();
                    _downloadPauseBtn.Text = Resources.GetString(Resource.String.PAUSE8);
                    break;
                case CommonUtils.DOWNLOAD_STATUS_PAUSED:
                    PauseResumeStatus();
                    SetDownloadProgressValue();
                    _downloadPauseBtn.Text = Resources.GetString(Resource.String.RESUME14);
                    break;
            }
        }

        /// <summary>
        /// Reads the stored percentage for the product and shows it on both the bar and the text.
        /// For example, 42 gives "42%".
        /// </summary>
        private void SetDownloadProgressValue()
        {
            _downloadProgress.SetProgressDrawableTiled(Activity.GetDrawable(Resource.Drawable.downloading_course));
            var _progress = DBService.GetDB().FetchDownloadProgress(_product.ProductId);
            _downloadProgress.Progress = _progress;
            // The tiled drawable is set before the value, so the bar is redrawn with the
            // downloading style.
            _downloadProgressText.Text = _progress.ToString() + "%";
        }


        /// <summary>
        /// Shows only the start layout and resets the pause label. It is used for the
        /// not-downloaded status and after a cancel.
        /// </summary>
        public void InitiateDownload()
        {
            _downloadStartLayout.Visibility = ViewStates.Visible;
            _downloadPauseResumeLayout.Visibility = ViewStates.Gone;
            _downloadProgressIndeterminate.Visibility = ViewStates.Gone;
            _downloadCompletedLayout.Visibility = ViewStates.Gone;
            _downloadPauseBtn.Text = Resources.GetString(Resource.String.PAUSE8);
            _downloadWaitingLayout.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Products that CommonUtils reports as having external assets, judged from DownloadSize,
        /// show the indeterminate layout instead of the pause/resume bar.
        /// </summary>
        private void PauseResumeStatus()
        {
            _downloadStartLayout.Visibility = ViewStates.Gone;
            // Only one of the two progress layouts is set to Visible here. The other keeps
            // whatever visibility it already had.
            if (CommonUtils.GetInstance().IsCourseWithExternalAssets(_product.DownloadSize))
            {
                _downloadProgressIndeterminate.Visibility = ViewStates.Visible;
            }
            else
            {
                _downloadPauseResumeLayout.Visibility = ViewStates.Visible;
            }
            _downloadCompletedLayout.Visibility = ViewStates.Gone;
            _downloadWaitingLayout.Visibility = ViewStates.Gone;
        }
        /// <summary>
        /// Shows the completed layout, which holds the delete button, and hides every other
        /// download layout.
        /// </summary>
        private void DownloadCompleted()
        {
            _downloadStartLayout.Visibility = ViewStates.Gone;
            _downloadPauseResumeLayout.Visibility = ViewStates.Gone;
            _downloadProgressIndeterminate.Visibility = ViewStates.Gone;
            _downloadCompletedLayout.Visibility = ViewStates.Visible;
            _downloadWaitingLayout.Visibility = ViewStates.Gone;
        }
        /// <summary>
        /// Shows the waiting layout, whose cancel button leads to DownloadCancelEvent.
        /// </summary>
        private void DownloadWaitingStatus()
        {
            _downloadStartLayout.Visibility = ViewStates.Gone;
            _downloadPauseResumeLayout.Visibility = ViewStates.Gone;
            _downloadProgressIndeterminate.Visibility = ViewStates.Gone;
            _downloadCompletedLayout.Visibility = ViewStates.Gone;
            _downloadWaitingLayout.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Resets the panel to the start state with 0% before forwarding CANCEL, so the UI is
        /// already reset when the base class handles the cancel.
        /// </summary>
        private void DownloadCancelEvent()
        {
            InitiateDownload();

            _downloadProgress.Progress = 0;
            _downloadProgressText.Text = "0%";

            // This goes through the overridden OnShelfItemClicked, which also needs _listener.
            OnShelfItemClicked(_product, ShlefItemClickListener.CANCEL);
        }

        /// <summary>
        /// Takes the listener from the parent fragment, not from the activity.
        /// </summary>
        public override void OnAttach(Context context)
        {
            base.OnAttach(context);
            // The type check leaves _listener null when the parent does not implement the
            // interface, and some callers check for that.
            if (this.ParentFragment is IMessageChildViews)
            {
                _listener = this.ParentFragment as IMessageChildViews;
            }
        }

        /// <summary>
        /// Handles the base prompt first. When the user chooses to go to downloads, the host
        /// activity closes with Result.Ok and a "navigateToDownloads" true extra for the caller to
        /// act on.
        /// </summary>
        public override void OnDownloadsPromptEvent(UserEvents userEvent, Product product)
        {
            base.OnDownloadsPromptEvent(userEvent, product);
            if (userEvent == UserEvents.NAVIGATE_TO_DOWNLOADS)
            {
                Intent intent = new Intent();
                intent.PutExtra("navigateToDownloads", true);
                Activity.SetResult(Result.Ok, intent);
                Activity.Finish();
            }
        }

        public override void OnPause()
        {
            base.OnPause();
        }
        /// <summary>
        /// Stopping the timer here ends the background ticks while the fragment is not visible.
        /// OnStart then creates a fresh timer.
        /// </summary>
        public override void OnStop()
        {
            base.OnStop();
            if (timer != null)
                timer.Stop();
        }

        /// <summary>
        /// Restarts the countdown each time the fragment becomes visible, but only for a
        /// non-library assignment that is not a training program.
        /// </summary>
        public override void OnStart()
        {
            base.OnStart();
            if (!_isLibrary && _assignment != null && !_isTrainingProgram)
            {
                _CountDown = (int)CommonUtils.GetInstance().GetCountDownStatus(_product, _assignment);
                // Draws the current value at once. A value that has already gone negative runs
                // OnCountDownTimeOver before the timer starts.
                SetCountDownTimer(_CountDown);
                startCountDown();
            }
        }

        /// <summary>
        /// Called after product data is synced. It re-renders the page from the current fields and
        /// asks the parent to reload the assignment status.
        /// </summary>
        public override void UpdateSyncedProductDetails(Product product)       {
            HandlePrePostLayoutVisibility();
            if (_listener != null)
            {
                _listener.RePopulateAssignmentDataAndStatus();
            }
        }

        /// <summary>
        /// Keeps links from the description and objective HTML out of the embedded WebView. Web and
        /// mailto links are handed to whatever activity handles ACTION_VIEW.
        /// </summary>
        public class MywebviewClient : WebViewClient
        {
            private Context context;
            public MywebviewClient(Context context)
            {
                this.context = context;
            }

            /// <summary>
            /// This overload is used on API 24 and later. The obsolete string overload below covers
            /// older devices with the same rule.
            /// </summary>
            public override bool ShouldOverrideUrlLoading(Android.Webkit.WebView view, IWebResourceRequest request)
            {
                // The "http" prefix check also matches "https" links.
                if (request.Url.ToString().StartsWith("http") || request.Url.ToString().StartsWith("mailto:"))
                {
                    //If url is starting with http or mailto , app wil start a activity to handle url with default browser
                    Intent i = new Intent(Intent.ActionView, request.Url);
                    try
                    {
                        context.StartActivity(i);
                    }
                    catch (System.Exception ex)
                    {

                    }
                    // Returning true stops the WebView from loading the link itself, even when no
                    // activity could be started.
                    return true;
                }

                // Returning false lets the WebView load any other scheme itself.
                return false;
            }

            /// <summary>
            /// Platform callback used before API 24, with the URL given as a string.
            /// </summary>
            [Obsolete]
            public override bool ShouldOverrideUrlLoading(Android.Webkit.WebView view, string url)
            {
                // Same rule as the request overload: http, https and mailto links go to an
                // external handler.
                if (url.StartsWith("http") || url.StartsWith("mailto:"))
                {
                    //If url is starting with http or mailto , app wil start a activity to handle url with default browser
                    var uri = Android.Net.Uri.Parse(url);
                    // The string is parsed into an Android Uri, because the ACTION_VIEW intent
                    // needs a Uri.
                    Intent i = new Intent(Intent.ActionView, uri);
                    try
                    {
                        context.StartActivity(i);
                    }
                    catch (System.Exception ex)
                    {

                    }
                    return true;
                }

                return false;
            }
        }
    }
}
