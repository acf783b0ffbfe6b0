/*
 * Shows the details screen for one product. OnCreate reads the product, enrolment and assignment
 * from the local database using the ids in the fragment arguments, and sets type flags that decide
 * which tabs, menu, labels and panels appear. OnViewCreated then builds the toolbar, cover image,
 * status text, status button, an expandable training-details panel and a tabbed pager of child
 * fragments from that state. OnResume, enrol and unenrol actions, course completion and sync
 * callbacks re-run LoadAssignmentData and then refresh the status text and button from the new
 * assignment. The static deep-link flag is shared by every instance and is set by GetInstance.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Core.Content;
using AndroidX.Fragment.App;
using AndroidX.ViewPager.Widget;
using AndroidX.CoordinatorLayout.Widget;
using Com.Bumptech.Glide;
using Com.Bumptech.Glide.Load;
using Com.Bumptech.Glide.Load.Resource.Bitmap;
using Com.Bumptech.Glide.Request;
using Google.Android.Material.Tabs;
using ZalnoFen;
using ZalnoFen.Commands;
using ZalnoFen.Cloud.Model;
using ZalnoFen.Enumerations;
using ZalnoFen.Helper;
using ZalnoFen.Model;
using ZalnoFen.Model.Home;
using ZalnoFen.ViewModel;
using ZalnoFen.offline;
using lorvora.Droid.Activities;
using lorvora.Droid.Helpers;
using lorvora.Droid.Portal.Adapters;
using Java.Lang;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Web;
using System.Threading.Tasks;
using Android.Graphics.Drawables;
using lorvora.Droid.Controllers;
using Activity = Android.App.Activity;

namespace lorvora.Droid.Portal.Fragments
{
    /// <summary>
    /// Screen logic that selects data and lays out views for a single product; the child tab
    /// fragments get their product, assignment and enrolment numbers from here and are refreshed
    /// through the public methods below.
    /// </summary>
    public class DetailsFragment : IPCBaseFragment, IMessageChildViews
    {
        private ImageView _coverArt;
        private ImageView banner;
        private ImageView trainingDetailsButton;
        private DetailsOverviewFragment detailsOverviewFragment;
        /// <summary>
        /// Set only when a results tab is added to the pager; RefreshResultData checks it for null
        /// before use.
        /// </summary>
        private CourseDetailsResults resultsFragment = null;
        private ActivitiesFragment activitiesFragment;
        private TrainingProgramDetails TrainingProgramDetailsFragment;
        public View trainingDetailsLayout { get; private set; }
        private Product _product;
        private Enrolments _enrollment;
        private Button _courseStatusBtn;
        private TabLayout _tabLayout;
        private ViewPagerAdapter _viewPagerAdapter;
        private ViewPager _viewPager;
        /// <summary>
        /// Index of the tab to open first; SetupViewPager overwrites it with 1 whenever an
        /// enrolment is present.
        /// </summary>
        private int _tabSelected = 0;
        private Assignment _assignment;
        /// <summary>
        /// -1 makes LoadAssignmentData pick the product's relevant assignment instead of looking
        /// one up by id.
        /// </summary>
        private int _assignmentId;
        private bool _isLibrary;
        /// <summary>
        /// Set when the status button starts the course, so that on the next resume in B2C mode the
        /// assignment is fetched again from the server; OnResume clears it after one use.
        /// </summary>
        private bool _readerLaunched=false;
        private bool isDeepLinkUri = true;
        private bool isAssignmentsFound = true;
        private TextView _courseName;
        private TextView _courseStatus;
        private TextView Reassigned;
        private Dictionary<CourseCardTypes, List<Assignment>> _dashboardData;
        public List<Assignment> assignmentList = null;
        /// <summary>
        /// Static, so its value comes from the most recent GetInstance call and applies to any
        /// instance that loads its data after that call.
        /// </summary>
        public static bool _isDeepLinkActivated;
        private bool _isEbook;
        private bool _isVideo;
        private bool _isAudio;
        /// <summary>
        /// Recomputed on every LoadAssignmentData call, because it depends on the assignment that
        /// call selects.
        /// </summary>
        private bool _isFreeCourse;
        private bool _isTrainingProgram;
        View view;
        private View TrainingDetailsView;
        private TextView StartDate;
        private TextView EndDate;
        private TextView Duration;
        private TextView Credits;
        private TextView Intructors;
        private TextView Activities;
        private View DurationView;
        private View Instructor_Activites_View;
        private Button _courseCompleteButton;
        private CoordinatorLayout htab_maincontent;
        private IMenuItem favouriteMenu;
        private B2CDetailsOverviewFragment b2cDetailsOverviewFragment;
        

        /// <summary>
        /// The product, tab, assignment and enrolment ids go into the argument bundle, which the
        /// framework keeps when it recreates the fragment; the deep-link flag goes into a static
        /// field instead. An enrollmentId of -1 is passed to the database lookup as is.
        /// </summary>
        public static DetailsFragment GetInstance(int productId, int selectedTab, int assignmentId, bool isDeepLink = false, int enrollmentId = -1)
        {
            _isDeepLinkActivated = isDeepLink;
            DetailsFragment fragment = new DetailsFragment();
            Bundle bundle = new Bundle();
            bundle.PutInt(FragmentArgumentKeys.PRODUCT_ID, productId);
            bundle.PutInt(FragmentArgumentKeys.SELECTED_TAB, selectedTab);
            bundle.PutInt(FragmentArgumentKeys.ASSIGNMENT_ID, assignmentId);
            bundle.PutInt(FragmentArgumentKeys.ENROLLMENT_ID, enrollmentId);
            fragment.Arguments = bundle;
            return fragment;
        }

        /// <summary>
        /// SetParameters runs here, before OnCreateView, because OnCreateView already tests
        /// _product to decide whether an options menu is wanted.
        /// </summary>
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetParameters(Arguments);
        }
        /// <summary>
        /// Every flag and the assignment selection below come from the product row, so they must be
        /// set before LoadAssignmentData, which reads _product and _enrollment.
        /// </summary>
        private void SetParameters(Bundle bundle)
        {
            // A product the database lacks leaves the flags below false, and LoadAssignmentData
            // tells a deep link that it is invalid.
            _product = DBService.GetDB().GetProduct(bundle.GetInt(FragmentArgumentKeys.PRODUCT_ID));
            _enrollment = DBService.GetDB().GetEnrollment(bundle.GetInt(FragmentArgumentKeys.ENROLLMENT_ID));
            _tabSelected = bundle.GetInt(FragmentArgumentKeys.SELECTED_TAB);
            _assignmentId = bundle.GetInt(FragmentArgumentKeys.ASSIGNMENT_ID);
            // The null-conditional makes each comparison int? against int, which is false for a
            // missing product, so no type flag is set.
            _isEbook = _product?.ProductTypeId == Convert.ToInt32(ProductType.EBOOK);
            _isVideo = _product?.ProductTypeId == Convert.ToInt32(ProductType.VIDEO);
            // Both open access and open selective access count as library items; they hide the
            // training panel and the activities tab, and give the status button a "Start" label.
            _isLibrary = (_product?.AccessType == Convert.ToInt32(AccessType.OPEN_ACCESS) || _product?.AccessType == Convert.ToInt32(AccessType.OPEN_SELECTIVE_ACCESS));
            _isAudio = _product?.ProductTypeId == Convert.ToInt32(ProductType.AUDIO);
            _isTrainingProgram = (_product?.ProductTypeId == Convert.ToInt32(ProductType.trainingProgram));
            LoadAssignmentData();
        }

        /// <summary>
        /// Picks the assignment this screen shows. A deep link, or an assignment id of -1, takes
        /// the product's relevant assignment; otherwise the stored assignment with that id is used.
        /// The free-course flag is then derived from the result.
        /// </summary>
        private void LoadAssignmentData()
        {
            if (_isDeepLinkActivated)
            {
                if (_product != null)
                {
                    _assignment = AssignmentHelper.GetRelevantAssignment(_product);
                }
                else 
                {
                    Utils.ShowDialog(Activity, Resources.GetString(Resource.String.app_name_title), "Link you have used is invalid!", Resources.GetString(Resource.String.OK_button_caption), true, true, false);
                }
            }
            else
            {
                _assignment = _assignmentId == -1 ? AssignmentHelper.GetRelevantAssignment(_product) : DBService.GetDB().GetAssignment(_assignmentId);
            }
            // When an enrolment was passed, the assignment is kept only if its StartAt equals the
            // session's SessionStartAt; for example, an assignment starting on a different day
            // than the enrolled session is dropped, and the enrolment alone drives the screen.
            if ((_assignment != null && _enrollment != null))
            {
                _assignment = (_assignment.StartAt == _enrollment.SessionStartAt) ? _assignment : null;
            }
            // True only when the product's business model is the string "free", an assignment
            // exists and its number is -1; the same free product with assignment number 42 gives
            // false.
            _isFreeCourse = _product?.Meta != null && _product.Meta.BusinessModel != null && _product.Meta.BusinessModel == "free" && _assignment != null && _assignment.AssignmentNumber == -1;
        }

        /// <summary>
        /// Without a product no options menu is requested, since the non-B2C path of
        /// OnCreateOptionsMenu reads _product.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            if (_product != null)
                HasOptionsMenu = true;
            view = inflater.Inflate(Resource.Layout.fragment_detail, container, false);
            return view;
        }

        /// <summary>
        /// Shows the complete button when CoursesCompleteVisibility allows it for the current
        /// assignment, and wires it once per view creation to post a completion to the server.
        /// </summary>
        private void SetCourseCompleteButton()
        {
            _courseCompleteButton.Visibility = CommonUtils.GetInstance().CoursesCompleteVisibility(_assignment) ? ViewStates.Visible : ViewStates.Gone;
            _courseCompleteButton.Click += async delegate
            {
                // Offline, nothing is sent and a no-network dialog is shown instead.
                if (Utils.Isconnected())
                {
                    Utils.ShowProgressDialog(Context, Resources.GetString(Resource.String.updating_caption));
                    // The product id and assignment number identify what is marked as "COMPLETED";
                    // this needs both _product and _assignment to be set.
                    Response response = await CommonUtils.GetInstance().MarkCourseComplete(_product.ProductId, _assignment.AssignmentNumber, "COMPLETED");
                    Utils.CancelProgressDialog();
                    // Only the status strings "internalError" and "error" count as failure; any
                    // other status is treated as success.
                    if (response.status == "internalError" || response.status == "error")
                    {
                        Toast.MakeText(Context, Resources.GetString(Resource.String.failure_message_text), ToastLength.Long).Show();
                    }
                    else
                    {
                        // On success the assignment is re-fetched and the screen repopulated, and
                        // the button is hidden at once without waiting for that fetch.
                        refreshAssignment();
                        _courseCompleteButton.Visibility = ViewStates.Gone;
                        Toast.MakeText(Context, Resources.GetString(Resource.String.update_message_text), ToastLength.Long).Show();
                    }
                }
                else
                {
                    Utils.ShowDialog(Context, Resources.GetString(Resource.String.no_network_alert_title), Resources.GetString(Resource.String.no_network_alert_message), Resources.GetString(Resource.String.OK_button_caption), false, true, true);
                }
            };
        }

        /// <summary>
        /// The order matters: SetUpToolbar also finds the course name and status views and fills
        /// them, and InitializeLayoutElements must run before anything that uses the views it looks
        /// up. Without a product, only the toolbar and view lookups run, and the rest of the screen
        /// stays unfilled.
        /// </summary>
        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            SetUpToolbar(view);
            InitializeLayoutElements(view);
            if (_product != null)
            {
                SetImageView();
                SetupViewPager();
                HandleStatusButtonVisibility();
                SetTrainingDetails();
                SetCourseCompleteButton();
                // Logs the button's current text plus "ButtonClicked", then routes the tap through
                // OnShelfItemClicked as a start-course request, which either performs an enrolment
                // action or opens the item.
                _courseStatusBtn.Click += delegate
                {
                    KpiAnalyticsManager.GetInstance().buttonEvent(_courseStatusBtn.Text + "ButtonClicked", _product.ProductId);
                    OnShelfItemClicked(_product, Convert.ToInt32(CommonUtils.VIEW_START_COURSE));
                };
                trainingDetailsButton.Click += delegate
                {
                    // The Tag holds "1" while the panel is open; any other value counts as closed,
                    // so a tap on a closed panel shows it and sets "1", and the next tap hides it
                    // again.
                    if (trainingDetailsButton.Tag.ToString() == "1")
                    {
                        trainingDetailsButton.Tag = "0";
                        TrainingDetailsView.Visibility = ViewStates.Gone;
                        trainingDetailsButton.SetImageDrawable(ContextCompat.GetDrawable(Activity, Resource.Drawable.expand_arrow_new));
                    }
                    else
                    {
                        trainingDetailsButton.SetImageDrawable(ContextCompat.GetDrawable(Activity, Resource.Drawable.collapse_arrow));
                        trainingDetailsButton.Tag = "1";
                        TrainingDetailsView.Visibility = ViewStates.Visible;
                    }
                };
            }
        }

        /// <summary>
        /// Fills the training-details panel with dates, credits, duration, instructors and activity
        /// count. The data comes from the assignment when it has a real number, otherwise from the
        /// enrolment session.
        /// </summary>
        private void SetTrainingDetails()
        {
            // Hidden in B2C mode, for library items, and when there is neither a real assignment
            // (number other than -1) nor an enrolment.
            if (CommonUtils.GetInstance().IsB2C() || ((_assignment == null || _assignment.AssignmentNumber == -1) && _enrollment == null) || _isLibrary)
            {
                trainingDetailsLayout.Visibility = ViewStates.Gone;
                return;
            }
            trainingDetailsLayout.Visibility = ViewStates.Visible;
            // An assignment numbered -1 is treated like no assignment here, so a free or open copy
            // falls back to the enrolment's session dates.
            if (_assignment == null || _assignment.AssignmentNumber == -1)
            {
                if (_enrollment != null)
                {
                    StartDate.Text = Utils.StringToDateTimeFormat(Activity, _enrollment.SessionStartAt.ToString());
                    EndDate.Text = Utils.StringToDateTimeFormat(Activity, _enrollment.SessionEndAt.ToString());
                    // No credit value is shown for an enrolment, only the placeholder.
                    Credits.Text = "--";
                }
            }
            else
            {
                StartDate.Text = Utils.StringToDateTimeFormat(Activity, _assignment.StartAt.ToString());
                EndDate.Text = Utils.StringToDateTimeFormat(Activity, _assignment.EndAt.ToString());
                // MaxCredit of -1 or 0 both show "--"; a MaxCredit of 5 shows "5".
                Credits.Text = (_assignment.MaxCredit == -1 || _assignment.MaxCredit == 0) ? "--" : _assignment.MaxCredit.ToString();

            }
            // Training programs show only dates and credits; the duration row and the instructor
            // and activity rows are hidden and not filled.
            if (_isTrainingProgram)
            {
                DurationView.Visibility = ViewStates.Gone;
                Instructor_Activites_View.Visibility = ViewStates.Gone;
                return;
            }
            // The same source choice as above: a real assignment supplies the values, otherwise an
            // enrolment does, and with neither these fields keep their layout text.
            if (_assignment == null || _assignment.AssignmentNumber == -1)
            {
                if (_enrollment != null)
                {
                    Intructors.Text = CommonUtils.GetInstance().GetInstructors(_enrollment);
                    Activities.Text = _enrollment.AssignmentActivity.Count.ToString() + "" ?? "";
                    Duration.Text = CommonUtils.GetDuration(_enrollment.Duration);
                }
            }
            else
            {
                Duration.Text = CommonUtils.GetDurationData(_assignment);
                Intructors.Text = CommonUtils.GetInstance().GetInstructors(_assignment);
                Activities.Text = _assignment.AssignmentActivity.Count.ToString() + "" ?? "";
            }
        }

        /// <summary>
        /// Installs the layout's toolbar as the activity's support action bar, with a back arrow
        /// and a fixed title in its own text view, and also finds the name, status and reassigned
        /// views that handleCourseStatus needs.
        /// </summary>
        private void SetUpToolbar(View view)
        {
            var tb = (view.FindViewById(Resource.Id.popular_content_toolbar) as AndroidX.AppCompat.Widget.Toolbar);
           ((AppCompatActivity)Activity).SetSupportActionBar(tb);
           ((AppCompatActivity)Activity).SupportActionBar.SetDisplayHomeAsUpEnabled(true);
           ((AppCompatActivity)Activity).SupportActionBar.SetDisplayShowTitleEnabled(false);
           ((AppCompatActivity)Activity).SupportActionBar.SetHomeAsUpIndicator(Resource.Drawable.arrow_back);
            (view.FindViewById(Resource.Id.tool_bar_title) as TextView).Text = "Details";
            _courseName = view.FindViewById(Resource.Id.CourseName) as TextView;
            _courseStatus = view.FindViewById(Resource.Id.DetailCourseStatusTextView) as TextView;
            Reassigned = view.FindViewById(Resource.Id.reassigned) as TextView;
             // With no product the course name is left empty.
             _courseName.Text = (_product != null) ? _product.Name : "";
            handleCourseStatus();
        }

        /// <summary>
        /// Sets the status label through ordered checks, the first match winning. (1) No enrolment,
        /// an assignment with a ProductStatus, and a product that is not open access: assignment
        /// status. (2) An enrolment whose Status is 2: enrolment status. (3) The first test without
        /// the enrolment condition, reached when an enrolment exists with another Status:
        /// assignment status. Otherwise the label is hidden. For example, an enrolment with Status
        /// 1 and an assignment with a status on a non-library product lands in the third branch.
        /// </summary>
        private void handleCourseStatus()
        {
            _courseStatus.Visibility = ViewStates.Visible;
            if (_enrollment == null && _assignment != null && (_assignment.ProductStatus != null && _product.AccessType != Convert.ToInt32(AccessType.OPEN_ACCESS) && _product.AccessType != Convert.ToInt32(AccessType.OPEN_SELECTIVE_ACCESS)))
            {
                Utils.SetAssignmentResultAndTheme(_assignment.ProductStatus, this.Context, _courseStatus, _assignment, null);
            }
            else if (_enrollment != null && _enrollment.Status == 2)
            {
                Utils.SetAssignmentResultAndTheme(null, this.Context, _courseStatus, null, _enrollment);
            }
            else if (_assignment != null && _assignment.ProductStatus != null && _product.AccessType != Convert.ToInt32(AccessType.OPEN_ACCESS) && _product.AccessType != Convert.ToInt32(AccessType.OPEN_SELECTIVE_ACCESS))
            {
                Utils.SetAssignmentResultAndTheme(_assignment.ProductStatus, this.Context, _courseStatus, _assignment, null);
            }
            else
            {
                _courseStatus.Visibility = ViewStates.Gone;
            }
            // The reassigned marker is driven only by the assignment, independent of the status
            // branch above.
            if (CommonUtils.GetInstance().IsReassigned(_assignment))
            {
                Reassigned.Visibility = ViewStates.Visible;
            }
            else
            {
                Reassigned.Visibility = ViewStates.Gone;
            }

        }

        /// <summary>
        /// Looks up every view the later setup steps write to; these fields stay unset until this
        /// runs from OnViewCreated.
        /// </summary>
        private void InitializeLayoutElements(View view)
        {
            _tabLayout = (view.FindViewById(Resource.Id.tabs) as TabLayout);
            _coverArt = (view.FindViewById(Resource.Id.CoverArt) as ImageView);
            banner = view.FindViewById<ImageView>(Resource.Id.angled_banner);
            _viewPager = (view.FindViewById(Resource.Id.ScreenContainer) as ViewPager);
            _courseStatusBtn = (view.FindViewById(Resource.Id.StatusButton) as Button);
            htab_maincontent = (view.FindViewById(Resource.Id.htab_maincontent) as CoordinatorLayout);
            trainingDetailsButton = (view.FindViewById(Resource.Id.trainingDetailsButton) as ImageView);
            TrainingDetailsView = view.FindViewById(Resource.Id.TrainingDetailsView);        
            trainingDetailsLayout = view.FindViewById(Resource.Id.trainingDetailLayoutView);
            StartDate = view.FindViewById(Resource.Id.StartDateText) as TextView;
            EndDate = view.FindViewById(Resource.Id.EndDateText) as TextView;
            Credits = view.FindViewById(Resource.Id.CreditsText) as TextView;
            Intructors = view.FindViewById(Resource.Id.IntructorsText) as TextView;
            Activities = view.FindViewById(Resource.Id.ActivitiesText) as TextView;
            Duration = view.FindViewById(Resource.Id.DurationText) as TextView;
            DurationView = view.FindViewById(Resource.Id.DurationView) as View;
            Instructor_Activites_View = view.FindViewById(Resource.Id.Instructor_Activites_View) as View;
            _courseCompleteButton = view.FindViewById(Resource.Id.CourseCompleteButton) as Button;
        }

        /// <summary>
        /// Builds the tabs in display order. B2C mode gets a single B2C overview tab. Otherwise an
        /// activities tab comes first when the user is logged in, the product is not a training
        /// program or library item, and there is a real assignment or an enrolment. The overview
        /// follows, titled as a course outline for training programs, and training programs also
        /// get a training tab. The block after that decides whether a results tab is added and
        /// whether the tab strip is shown.
        /// </summary>
        private void SetupViewPager()
        {
            _viewPagerAdapter = new ViewPagerAdapter(ChildFragmentManager);
            if (CommonUtils.GetInstance().IsB2C())
            {
                b2cDetailsOverviewFragment = B2CDetailsOverviewFragment.GetInstance(_product.ProductId, _assignment == null ? -1 : _assignment.AssignmentNumber);
                _viewPagerAdapter.AddFragment(b2cDetailsOverviewFragment, Resources.GetString(Resource.String.details_overview_title));
            }
            else
            {
                if (_product.ProductTypeId != Convert.ToInt32(ProductType.trainingProgram) && App.isLoggedIn)
                {
                    if ((_assignment != null && _assignment.AssignmentNumber != -1) || _enrollment != null)
                    {
                        if (!_isLibrary)
                        {
                            activitiesFragment = ActivitiesFragment.GetInstance(_product.ProductId, (_assignment == null ? -1 : _assignment.AssignmentNumber), (_enrollment == null ? -1 : _enrollment.EnrollmentId));
                            _viewPagerAdapter.AddFragment(activitiesFragment, Resources.GetString(Resource.String.details_activity_title));
                        }
                    }
                }
                detailsOverviewFragment = DetailsOverviewFragment.GetInstance(_product.ProductId, (_assignment == null ? -1 : _assignment.AssignmentNumber), (_enrollment == null ? -1 : _enrollment.EnrollmentId));
                _viewPagerAdapter.AddFragment(detailsOverviewFragment, Resources.GetString(_product.ProductTypeId == Convert.ToInt32(ProductType.trainingProgram) ? Resource.String.course_outline_text : Resource.String.details_overview_title));
                if (_product.ProductTypeId == Convert.ToInt32(ProductType.trainingProgram))
                {
                    // A training program opened with no assignment gets no session and -1. The
                    // local variable hides the field of the same name, leaving the field unset on
                    // this path.
                    TrainingProgramDetails TrainingProgramDetailsFragment = TrainingProgramDetails.GetInstance(_product.ProductId, _assignment?.SessionName, (_assignment == null ? -1 : _assignment.AssignmentNumber), false, true);
                    _viewPagerAdapter.AddFragment(TrainingProgramDetailsFragment, Resources.GetString(Resource.String.details_training_title));
                }
            }
            // Media items, free courses, library items and B2C non-training items whose assignment
            // Type is not 2 take this path; all other products go to the else branch below.
            if (_isEbook || _isFreeCourse || _isVideo || _isAudio || _isFreeCourse || _isLibrary || (!_isTrainingProgram && CommonUtils.GetInstance().IsB2C() && _assignment != null && _assignment.Type != 2))
            {
                // Within that group, only a logged-in, non-B2C, non-free, non-library item gets a
                // results tab and a visible tab strip. For example, a logged-in ebook assigned
                // through an organisation shows overview and results tabs, while a free course
                // hides the strip and shows only the pages already added.
                if (!_isFreeCourse && !_isLibrary && !CommonUtils.GetInstance().IsB2C() && App.isLoggedIn && !(!_isTrainingProgram && CommonUtils.GetInstance().IsB2C() && _assignment != null && _assignment.Type != 2))
                {
                    resultsFragment = CourseDetailsResults.GetInstance(_product.ProductId, (_assignment == null ? -1 : _assignment.AssignmentNumber));
                    _viewPagerAdapter.AddFragment(resultsFragment, Resources.GetString(Resource.String.details_result_title));
                    _viewPager.Adapter = _viewPagerAdapter;
                    _tabLayout.SetupWithViewPager(_viewPager);
                    // With an enrolment the field is set to 1 before selecting; with activities,
                    // overview and results tabs present, index 1 is the overview.
                    _tabLayout.GetTabAt((_enrollment == null ? _tabSelected : _tabSelected = 1)).Select();
                }
                else
                {
                    // The adapter is still attached, so the pages already added stay swipeable
                    // even with the tab strip hidden.
                    _tabLayout.Visibility = ViewStates.Gone;
                    _viewPager.Adapter = _viewPagerAdapter;
                }
            }
            else
            {
                if (CommonUtils.GetInstance().IsB2C() && _isTrainingProgram)
                {
                    // This branch runs only for B2C training programs; with no assignment there is
                    // no session and -1 is sent.
                    TrainingProgramDetailsFragment = TrainingProgramDetails.GetInstance(_product.ProductId, _assignment?.SessionName, (_assignment == null ? -1 : _assignment.AssignmentNumber), _assignment?.Type == 2);
                    _viewPagerAdapter.AddFragment(TrainingProgramDetailsFragment, Resources.GetString(Resource.String.details_training_title));
                    _viewPager.Adapter = _viewPagerAdapter;
                    _tabLayout.SetupWithViewPager(_viewPager);
                    // Selects the tab index passed in the fragment arguments, unchanged.
                    _tabLayout.GetTabAt(_tabSelected).Select();
                }
                else
                {
                    // Every other product gets a results tab, and with an enrolment the second tab
                    // is selected, as above.
                    resultsFragment = CourseDetailsResults.GetInstance(_product.ProductId, (_assignment == null ? -1 : _assignment.AssignmentNumber));
                    _viewPagerAdapter.AddFragment(resultsFragment, Resources.GetString(Resource.String.details_result_title));
                    _viewPager.Adapter = _viewPagerAdapter;
                    _tabLayout.SetupWithViewPager(_viewPager);
                    _tabLayout.GetTabAt((_enrollment == null ? _tabSelected : _tabSelected = 1)).Select();
                }
            }
        }

        /// <summary>
        /// Loads the cover art through Glide, with the no_image drawable used as placeholder, error
        /// and fallback image. The URL is built from the cover dimension resources and the
        /// product's PreviewPath, and the image is fitted centre-inside with 13-pixel rounded
        /// corners. The angled banner is shown only while the product's AvailableAt is still in the
        /// future.
        /// </summary>
        private void SetImageView()
        {
            Drawable error = Activity.GetDrawable(Resource.Drawable.no_image);
            RequestOptions requestOptions = new RequestOptions();
            requestOptions.Error(error);
            requestOptions.Placeholder(error);
            requestOptions.Fallback(error);
            string _productCoverImageURL = CommonUtils.GetInstance().GetImageUrl(Resources.GetDimension(Resource.Dimension.course_cover_width),
                                Resources.GetDimension(Resource.Dimension.course_cover_height), _product.PreviewPath, -1);
            requestOptions = requestOptions.Transforms(new CenterInside(), new RoundedCorners(13));
            Glide.With(this).Load(_productCoverImageURL).Apply(requestOptions).Into(_coverArt);
            DateTime currentTime = DateTime.Now;
            // DateTime.Now is converted to a DateTimeOffset with the local offset; an AvailableAt
            // one day ahead compares greater than zero, so the banner shows.
            if (DateTimeOffset.Compare(_product.AvailableAt, currentTime) > 0)
                banner.Visibility = ViewStates.Visible;
            else
                banner.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// In B2C mode, an assignment of Type 2 gets the menu whose first item is the favourite
        /// toggle, and its icon is set right away from the local database. Other B2C items, and
        /// non-B2C items that are not training programs, get the alternate menu. Non-B2C training
        /// programs get no menu items from here.
        /// </summary>
        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            if (CommonUtils.GetInstance().IsB2C())
            {
                if (_assignment != null && _assignment.Type == 2)
                {
                    inflater.Inflate(Resource.Menu.menu_details_main, menu);
                    favouriteMenu = menu.GetItem(0);
                    ToggleFavouriteMenu();
                }
                else
                {
                    inflater.Inflate(Resource.Menu.menu_details_main_copy, menu);
                }
            }
            else
            {
                if (_product.ProductTypeId != Convert.ToInt32(ProductType.trainingProgram))
                {
                    inflater.Inflate(Resource.Menu.menu_details_main_copy, menu);
                }
            }
            base.OnCreateOptionsMenu(menu, inflater);
        }

        /// <summary>
        /// Chooses the filled or empty icon from the product's favourite state stored in the local
        /// database; favouriteMenu must already have been set in OnCreateOptionsMenu.
        /// </summary>
        private void ToggleFavouriteMenu()
        {
            favouriteMenu.SetIcon(Activity.GetDrawable(DBService.GetDB().isFavourite(_product.ProductId) ? Resource.Drawable.favourite_icon : Resource.Drawable.unfavourite));
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                // The toolbar's home arrow acts like the back button.
                case Android.Resource.Id.Home:
                    Activity.OnBackPressed();
                    return true;
                case Resource.Id.menu_item_favourite:
                    // Offline, the toggle is not attempted; online, the progress dialog opened
                    // here is closed in ToggleFavouriteAPIResponse on either outcome.
                    if (!Utils.Isconnected())
                    {
                        Utils.ShowDialog(Activity, Resources.GetString(Resource.String.network_required_text), Resources.GetString(Resource.String.network_required_des), Resources.GetString(Resource.String.OK_button_caption), false, true, true);
                        return true;
                    }
                    Utils.ShowProgressDialog(Activity, Context.Resources.GetString(Resource.String.updating_caption));
                    OnToggleFavouriteClicked(_product);
                    return true;
                case Resource.Id.menu_item_share:
                    // Builds the shared link from a domain and the product id. B2C mode uses the
                    // B2C course domain and a product-details path. Otherwise the app domain and a
                    // product-details-page path are used, and the id is repeated as a productid
                    // query; for product 57 that gives a path ending in
                    // product-details-page/57?productid=57.
                    UriBuilder webUrl = new UriBuilder();
                    string path = "";
                    if (CommonUtils.GetInstance().IsB2C())
                    {
                        webUrl = new UriBuilder(App.B2CCourseDomain+"/product-details/"+_product.ProductId.ToString());
                    }
                    else
                    {
                        webUrl = new UriBuilder(App.APPDomain + "/product-details-page/" + _product.ProductId.ToString());
                        NameValueCollection q = HttpUtility.ParseQueryString(webUrl.Query);
                        q["productid"] = _product.ProductId.ToString() ?? "";
                        webUrl.Query = q.ToString();
                    }
                    // Port -1 makes UriBuilder leave the port out of the generated string.
                    webUrl.Port = -1;
                    path = webUrl.ToString();
                    Intent sendIntent = new Intent();
                    sendIntent.SetAction(Intent.ActionSend);
                    sendIntent.SetType("text/plain");
                    sendIntent.PutExtra(Intent.ExtraSubject, Resources.GetString(Resource.String.subject));
                    // The message body joins the description and share message resource strings,
                    // separated by line breaks, with the link last, and the system chooser lets
                    // the user pick the target app.
                    sendIntent.PutExtra(Intent.ExtraText, Resources.GetString(Resource.String.description) + "\n\r" + Resources.GetString(Resource.String.share_message) + "\n\r\n\r" + path);
                    sendIntent.PutExtra(Intent.ExtraTitle, "CalraBex");
                    StartActivity(Intent.CreateChooser(sendIntent, "SHARE WITH"));
                    return true;
                default:
                    return base.OnOptionsItemSelected(item);
            }
        }

        /// <summary>
        /// Only acts when a results tab was created and the device is online.
        /// </summary>
        public void RefreshResultData()
        {
            if (resultsFragment != null && Utils.Isconnected())
                resultsFragment.ResetResultsData();
        }

        /// <summary>
        /// Only acts when the non-B2C overview tab exists. It re-selects the assignment against the
        /// enrolment object already held, refreshes the status label and button, and passes the new
        /// assignment number (or -1) to the overview tab so it can reload and update its pre/post
        /// layout.
        /// </summary>
        public void EnrollDataUpdated()
        {
            if (detailsOverviewFragment != null)
            {
                LoadAssignmentData();
                handleCourseStatus();
                HandleStatusButtonVisibility();
                detailsOverviewFragment.LoadAssignmentData(_assignment == null ? -1 : _assignment.AssignmentNumber);
                detailsOverviewFragment.HandlePrePostLayoutVisibility();
            }
        }
        #region New Implementation
        /// <summary>
        /// The cover art view is passed to the base class as the view used when opening the item.
        /// </summary>
        public ImageView GetImageViewForAnimation()
        {
            return _coverArt;
        }
        #endregion

        public override void OnShelfItemClicked(object obj, int viewType, object view = null)
        {
            // With an enrolment, the status button joins or leaves the session instead of opening
            // the item, and offline it only says that the network is needed; online, an enrolment
            // status with no join or leave action opens the item.
            if (_enrollment != null)
            {
                bool isDone = false;
                string enrollmentStatus = CommonUtils.GetInstance().GetEnrollButtonStatus(_enrollment);
                if (Utils.Isconnected())
                {
                    if (enrollmentStatus == EnrolmentButtonStatus.enroll.ToString() || enrollmentStatus == EnrolmentButtonStatus.waitlist.ToString())
                    {
                        isDone = true;
                        EnrollActionAsync(EnrolmentAction.enroll.ToString());
                    }
                    else if (enrollmentStatus == EnrolmentButtonStatus.unenroll.ToString() || enrollmentStatus == EnrolmentButtonStatus.leaveWaitlist.ToString())
                    {
                        isDone = true;
                        EnrollActionAsync(EnrolmentAction.unroll.ToString());
                    }
                }
                else
                {
                    isDone = true;
                    Utils.ShowDialog(Activity, Resources.GetString(Resource.String.no_network_alert_title), Resources.GetString(Resource.String.no_network_alert_enrollment_message), Resources.GetString(Resource.String.OK_button_caption), false, true, true);
                }
                if (isDone)
                {
                    return;
                }
            }
            // Marks that content was opened from this screen, so OnResume in B2C mode refreshes
            // the assignment from the server once the user returns.
            if (viewType == Convert.ToInt32(CommonUtils.VIEW_START_COURSE))
            {
                _readerLaunched = true;
            }
            // The base handler always receives the cover art view here; the view argument passed
            // in is not forwarded.
            base.OnShelfItemClicked(obj, viewType, GetImageViewForAnimation());
        }

        /// <summary>
        /// Sends the enrol or unenrol action for the current enrolment id behind a progress dialog.
        /// Any status other than "internalError" or "error" reloads the screen's state through
        /// EnrollDataUpdated; a failure shows the server's data text in a dialog with an empty
        /// title.
        /// </summary>
        private async Task EnrollActionAsync(string enrollAction)
        {
            Utils.ShowProgressDialog(Activity, Resources.GetString(Resource.String.updating_caption));
            var response = await CommonUtils.GetInstance().SubmitEnrollmentResponse(enrollAction, _enrollment.EnrollmentId);
            Utils.CancelProgressDialog();
            if (!string.Equals(response.status, "internalError") && !string.Equals(response.status, "error"))
            {
                EnrollDataUpdated();
            }
            else
            {
                Utils.ShowDialog(Activity, "", response.data, Resources.GetString(Resource.String.OK_button_caption), false, true, true);
            }
        }

        /// <summary>
        /// Decides the status button's label and visibility. For a logged-in, non-B2C, non-library,
        /// non-training item with a real assignment and no enrolment, the button is hidden and
        /// nothing else runs. Otherwise ebooks are labelled "Read", video and audio "Play", and
        /// free or library items "Start" and shown. Items with an enrolment are then handed to the
        /// enrolment button helper, and items without one use the assignment to choose the label
        /// and whether the button shows.
        /// </summary>
        private void HandleStatusButtonVisibility()
        {
            if (_product.ProductTypeId != Convert.ToInt32(ProductType.trainingProgram) && App.isLoggedIn)
            {
                if ((_assignment != null && _assignment.AssignmentNumber != -1) || _enrollment != null)
                {
                    if (!CommonUtils.GetInstance().IsB2C() && !_isLibrary && _enrollment==null)
                    {
                        _courseStatusBtn.Visibility = ViewStates.Gone;
                        return;
                    }
                }
            }
            if (_isEbook)
            {
                _courseStatusBtn.Text = "Read";
            }
            else if (_isVideo || _isAudio)
            {
                _courseStatusBtn.Text = "Play";
            }
            else if (_isFreeCourse || _isLibrary)
            {
                _courseStatusBtn.Text = "Start";
                _courseStatusBtn.Visibility = ViewStates.Visible;               
                return;
            }
            // Reached for library items only when they are ebook, video or audio, since the branch
            // above returned for the rest; the "Read" or "Play" label set just above is kept and
            // the button is shown.
            if (_isLibrary)
            {
                _courseStatusBtn.Visibility = ViewStates.Visible;
                return;
            }
            if (_enrollment != null)
            {
                Utils.ManageEnrollButtonStatusAndVisibility(_enrollment, Activity, _courseStatusBtn);
            }
            else
            {
                // OpenDetailsOrHideViewForItem returning true hides the button; otherwise it is
                // shown and labelled from the assignment by GetButtonStatus.
                if (CommonUtils.GetInstance().OpenDetailsOrHideViewForItem(_assignment))
                { _courseStatusBtn.Visibility = ViewStates.Gone; }
                else
                {
                    _courseStatusBtn.Visibility = ViewStates.Visible;
                    Utils.GetButtonStatus(_assignment, this.Activity, _courseStatusBtn);
                }
                // In B2C mode the label is replaced with the product-based text whether or not the
                // button was hidden just above.
                if (CommonUtils.GetInstance().IsB2C())
                {
                    _courseStatusBtn.Text = CommonUtils.GetInstance().GetButtonStatusForNoAssignment(_product);
                }
            }

        }

        /// <summary>
        /// After a sync, re-applies the status label, button and results tab from the fields this
        /// fragment already holds.
        /// </summary>
        public override void UpdateSyncedProductDetails(Product product)
        {
            handleCourseStatus();
            HandleStatusButtonVisibility();
            RefreshResultData();
        }

        /// <summary>
        /// After content was opened in B2C mode, the assignment is fetched once from the server;
        /// every other resume reloads from the local database. Either way a screen-start analytics
        /// event is recorded for the product.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            if (_readerLaunched && CommonUtils.GetInstance().IsB2C())
            {
                _readerLaunched = false;
                refreshAssignment();
            }
            else
            {
                RePopulateAssignmentDataAndStatus();
            }
            KpiAnalyticsManager.GetInstance().CaptureCourseEvent(KPIAnalyticsKey.ScreenName.ProductDetails, _product.ProductId, KPIAnalyticsKey.TimeCapture.ActivityStarted);
        }
        /// <summary>
        /// Records the matching screen-end analytics event for the product.
        /// </summary>
        public override void OnPause()
        {
            base.OnPause();
            KpiAnalyticsManager.GetInstance().CaptureCourseEvent(KPIAnalyticsKey.ScreenName.ProductDetails, _product.ProductId, KPIAnalyticsKey.TimeCapture.ActivityDestroyed);
        }

        /// <summary>
        /// Reloads the assignment from the local database, passes its number to the activities tab
        /// when that tab exists, refreshes the status label, button and results tab, and
        /// invalidates the views so they redraw.
        /// </summary>
        public void RePopulateAssignmentDataAndStatus()
        {
            try
            {
                LoadAssignmentData();
                if (activitiesFragment != null)
                {
                    activitiesFragment.LoadAssignmentData(_assignment == null ? -1 : _assignment.AssignmentNumber);
                    activitiesFragment.PopulateActivityData();
                }
                handleCourseStatus();
                HandleStatusButtonVisibility();
                RefreshResultData();
                view.Invalidate();
                htab_maincontent.Invalidate();
            }
            catch(System.Exception ex)
            {
                AnalyticsManager.GetInstance().LogEvent("RePopulateAssignment", 0, ex.Message, ex.Source);
                AnalyticsManager.GetInstance().LogEvent("RePopulateAssignment2", 0, ex.Message, ex.Source + "\n Stack trace  : " + ex.StackTrace); 

            }

        }

        /// <summary>
        /// Sends the favourite toggle for the product through the view model; the result arrives in
        /// ToggleFavouriteAPIResponse through the callback set on the command.
        /// </summary>
        public void OnToggleFavouriteClicked(Product product)
        {
            toggleFavouriteViewModel viewModel = new toggleFavouriteViewModel();
            ToggleFavouriteSyncCommand command = new ToggleFavouriteSyncCommand() { id = product.ProductId };
            command.toggleFavouriteCallbackListener = ToggleFavouriteAPIResponse;
            viewModel.Execute(command);
        }

        /// <summary>
        /// Closes the progress dialog first on every outcome, then posts all view work to the UI
        /// thread with RunOnUiThread.
        /// </summary>
        private void ToggleFavouriteAPIResponse(APIResponseStatus status, string data, int ProductId)
        {
            Utils.CancelProgressDialog();
            if (status == APIResponseStatus.SUCCESS)
            {
                // Other screens are notified of the favourite change before the icon is redrawn
                // from the database.
                App.PublishEvent.PublishFavouriteChange();
                Activity.RunOnUiThread(() =>
                {

                    ToggleFavouriteMenu();
                    // Show Message
                    Toast.MakeText(Context,data.Contains("true")?"Successfully added to favourites": "Successfully removed from favourites", ToastLength.Long).Show();
                });
            }
            else
            {
                Activity.RunOnUiThread(() =>
                {
                    // Show Error Message
                    Toast.MakeText(Context, "Failed! Try again later.", ToastLength.Short).Show();
                    return;
                });
            }
        }
        /// <summary>
        /// Fetches fresh data for the current assignment from the server and, on a status other
        /// than "internalError" or "error", repopulates the screen on the UI thread. With no
        /// assignment it does nothing; offline it only shows the no-network dialog; on failure the
        /// progress dialog closes and the screen is left as it was.
        /// </summary>
        private async Task refreshAssignment()
        {
            if (_assignment == null)
            {
                return;
            }
            if (Utils.Isconnected())
            {
                Utils.ShowProgressDialog(Context, Resources.GetString(Resource.String.fetching_recent_data_message));
                var response = await CommonUtils.GetInstance().RefreshAssignment(_assignment.AssignmentNumber, _assignment);
                Utils.CancelProgressDialog();
                if (!string.Equals(response.status, "internalError") && !string.Equals(response.status, "error"))
                {
                    Activity.RunOnUiThread(() =>
                    {
                        RePopulateAssignmentDataAndStatus();
                    });
                }
            }
            else
            {
                Utils.ShowDialog(Context, Resources.GetString(Resource.String.no_network_alert_title), Resources.GetString(Resource.String.no_network_alert_message), Resources.GetString(Resource.String.OK_button_caption), false, true, true);
            }
        }

    }
}
