/*
 * Runs a full-screen course reader. The activity gives launch data, an optional content path and
 * stored exam answers to an ICFReader, which renders pages into a web view and a quiz list. The
 * reader raises events that the activity uses to update the progress bar, the Next/Submit/Close
 * control and the pre-test result panel. Buttons drive the reader through NextPage, PreviousPage
 * and GotoPage. The table of contents runs in a second activity, which gets the spine list as JSON
 * and returns the chosen index as a result for request code 2. A web view client hides the spinner
 * when a page finishes and sends http and mailto links to other apps.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using ZalnoFen;
using ZalnoFen.com.dorvanor.models;
using ZalnoFen.Interfaces;
using ZalnoFen.Model;
using ZalnoFen.offline;
using ZalnoFen.ViewModel;
using Newtonsoft.Json;
using lorvora.Droid.BandwidthConnectivity;
using lorvora.Droid.CustomComponents;
using lorvora.Droid.Helpers;
using lorvora.Droid.native_reader.Fragments;
using lorvora.Droid.Portal.Fragments;
using ZalnoFen.com.dorvanor.reader;
using ZalnoFen.com.dorvanor.reader.models;
using lorvora.Droid.Controllers;

namespace lorvora.Droid.native_reader
{

    /// <summary>
    /// Orientation and screen-size changes are handled in place, so rotating does not recreate the
    /// activity, the web view or the reader. OnSaveInstanceState still covers other kinds of
    /// recreation.
    /// </summary>
    [Activity(Label = "NativeReaderAcitivity", Theme = "@style/Theme.AppCompat.Light", WindowSoftInputMode = SoftInput.StateHidden, ConfigurationChanges = ConfigChanges.Orientation|ConfigChanges.ScreenSize)]
    public class NativeReaderAcitivity : AppCompatActivity, IExamListener
    {
        private Button _closeButton;
        private RelativeLayout _previousSection, _nextSection, _tocSection;
        private CustomWebview _scormWebView;
        private string _readerData;
        private ProgressBar _sectionProgress, _loadingProgress;
        /// <summary>
        /// The reader engine holds the page position, the table of contents and exam state. It is
        /// built once in OnCreate and every button handler queries it.
        /// </summary>
        private ZalnoFen.com.dorvanor.reader.ICFReader iCFReader;
        private List<Spine> _tocItems;
        private string _courseTitle;
        private string _contentPath;
        private WebSettings _webSettings;
        private RecyclerView _quizRecyclerView;
        private QuestionViewTable _quizView;
        private ExamPopUpFragment _examPopupFragment;
        private RelativeLayout _preTestView;
        private TextView _scoreText, _previousSectionText, _questionNo, _nextBtnText;
        private TextView _preTestTitle, _youScoredTitle, _youScoredTail;

        private ImageView _previousSectionImage, _nextSectionImage;

        /// <summary>
        /// Read from the "reviewCourse" extra. It only reaches the reader through the constructor
        /// that takes no content path.
        /// </summary>
        private bool _isReview;

        /// <summary>
        /// True while a Next tap moves to the next page. changeNextBtnTosubmit sets it to false,
        /// and then a tap opens the exam dialog instead. RevertSubmitBtn sets it back to true
        /// unless it is called with true.
        /// </summary>
        private bool IsNextButton = true;
        private int _assignmentId = -1;
        /// <summary>
        /// IsClose is set by onPageChange on a final page, either outside an exam or in exam review
        /// mode, and it makes the Next tap close the reader.
        /// </summary>
        private bool IsStart, IsClose;
        /// <summary>
        /// Loaded from the local database by id and may be null. Its ExamTestInstance and
        /// ManifestData feed the launch, and its MinScore sets the pass threshold in LoadResult.
        /// </summary>
        private Assignment _assignment;
        private ScormChromeClient _scormChromeClient;
        private FrameLayout _targetFrame;
        private int _productId;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SupportActionBar.Hide();
            Window.AddFlags(WindowManagerFlags.Fullscreen);
            // This instance is replaced once the layout is set, when the field is reassigned to
            // the CustomWebview found in the layout.
            _scormWebView = new CustomWebview(this, null);
            SetContentView(Resource.Layout.native_reader);
            // Remote debugging of web content is turned on only for debuggable builds on API level
            // 19 or higher.
            if ((int)Build.VERSION.SdkInt >= 19 && (ApplicationInfo.Flags & ApplicationInfoFlags.Debuggable) != 0)
            {
                WebView.SetWebContentsDebuggingEnabled(true);
            }
            // Ensure reader data is preserved in bundle ref -->  https://stackoverflow.com/questions/11562151/getintentextras-becomes-null-when-setintent-is-not-null-in-onnewintent
            _readerData = savedInstanceState != null ? savedInstanceState.GetString("ReaderDataDetails") : Intent.GetStringExtra("ReaderDataDetails");
            // On restore, the assignment id and the launch data both come from the saved bundle.
            // The launch data then holds the progress written by GetUpdatedLaunchData rather than
            // the original intent extra.
            _assignmentId = savedInstanceState != null ? savedInstanceState.GetInt(AnalyticsKey.AssignmentId) : Intent.GetIntExtra(AnalyticsKey.AssignmentId, -1);
            _assignment = DBService.GetDB().GetAssignment(_assignmentId);

            // After recreation, the fragment manager restores the exam dialog by its tag. Putting
            // it back into the field lets LoadResult and the submit-error handler dismiss it.
            if (savedInstanceState != null)
            {
                ExamPopUpFragment popUpFragment = (ExamPopUpFragment)SupportFragmentManager.FindFragmentByTag("examDialog");
                if (popUpFragment != null)
                {
                    _examPopupFragment = popUpFragment;
                }
            }

            // Content path, review flag and product id always come from the intent, even on
            // restore.
            _contentPath = Intent.GetStringExtra("ContentPath");
            _isReview = Intent.GetBooleanExtra("reviewCourse", false);
            _productId = Intent.GetIntExtra(AnalyticsKey.ProductId, -1);
            // With no content path, or while DetailsFragment's deep-link flag is set, the reader
            // is built with the review flag. Otherwise it is built with the content path.
            if (string.IsNullOrEmpty(_contentPath) || DetailsFragment._isDeepLinkActivated)
                iCFReader = new ICFReader(_readerData, _isReview);
            else
                iCFReader = new ICFReader(_readerData, _contentPath);

            _closeButton = FindViewById<Button>(Resource.Id.close_button);
            _previousSection = FindViewById<RelativeLayout>(Resource.Id.previous_section);
            _previousSectionImage = FindViewById<ImageView>((Resource.Id.previous_section_image));
            _previousSectionText = FindViewById<TextView>((Resource.Id.previous_section_text));
            _nextSection = FindViewById<RelativeLayout>(Resource.Id.next_section);
            _preTestView = FindViewById<RelativeLayout>(Resource.Id.preTestView);
            _tocSection = FindViewById<RelativeLayout>(Resource.Id.toc_section);
            _quizRecyclerView = FindViewById<RecyclerView>(Resource.Id.quiz_recycler_view);

            _sectionProgress = FindViewById<ProgressBar>(Resource.Id.section_progress_bar);

            _scormWebView = FindViewById<CustomWebview>(Resource.Id.scorm_webview);
            _scoreText = FindViewById<TextView>(Resource.Id.scoreText);

            _preTestTitle = FindViewById<TextView>(Resource.Id.pre_test_title);
            _youScoredTail = FindViewById<TextView>(Resource.Id.you_scored_tail);
            _youScoredTitle = FindViewById<TextView>(Resource.Id.you_scored_title);

            _questionNo = FindViewById<TextView>(Resource.Id.question_no);
            _nextBtnText = FindViewById<TextView>(Resource.Id.next_btn_text);
            _nextSectionImage = FindViewById<ImageView>(Resource.Id.next_section_image);

            _loadingProgress = FindViewById<ProgressBar>(Resource.Id.loadingProgress);

            _targetFrame = FindViewById<FrameLayout>(Resource.Id.target_frame);

            // Settings and the chrome client must be applied to the web view from the layout, so
            // this call comes after the FindViewById lookups.
            SetScormWebSettings();
            HideQuestionProgress();

            _closeButton.Click += (a, c) =>
            {
                CloseReader();
            };

            _nextSection.Click += (a, c) =>
            {
                // Order of checks: close on a final page, then open the exam dialog when the
                // control is in Submit mode, then advance. Advancing is blocked with a dialog
                // while the reader reports IsLoack.
                if (IsClose)
                {
                    CloseReader();
                }
                else if (!IsNextButton)
                {
                    showDialogFragment();
                }
                else
                {
                    if (iCFReader.IsLoack())
                    {
                        Utils.ShowDialog(this, Resources.GetString(Resource.String.app_name), Resources.GetString(Resource.String.error_next_page), Resources.GetString(Resource.String.ok), false, true, true);
                        return;
                    }
                    ShowHidePretesView(false);
                    // The spinner stays visible until MywebviewClient.OnPageFinished calls
                    // HideProgress.
                    ShowProgress();
                    AnalyticsManager.GetInstance().LogCourseLaunchEvent(AnalyticsKey.Course.NavigationStarted, _productId);
                    iCFReader.NextPage();
                }
            };

            _previousSection.Click += (a, c) =>
            {
                ShowHidePretesView(false);
                ShowProgress();
                // Going back from Submit mode restores the Next look and sets IsNextButton to true
                // again.
                if (!IsNextButton)
                    RevertSubmitBtn();
                iCFReader.PreviousPage();
            };

            _tocSection.Click += (a, c) =>
            {
                AnalyticsManager.GetInstance().LogCourseLaunchEvent(AnalyticsKey.Course.TocOpened, _productId);
                KpiAnalyticsManager.GetInstance().bookEvent(KPIAnalyticsKey.EventTypes.TocNavigation, _productId);
                Intent intent = new Intent(this, typeof(TOCActivity));
                intent.PutExtra("coursetitle", _courseTitle);
                // The TOC activity gets the current index and the spine list as JSON. Request code
                // 2 is matched in OnActivityResult. TOCActivity reads only the title, currentPage
                // and listitem extras.
                intent.PutExtra("currentPage", iCFReader.GetCurrentPageIndex());
                intent.PutExtra("listitem", JsonConvert.SerializeObject(_tocItems));
                intent.PutExtra("listener", JsonConvert.SerializeObject(typeof(ITocNavigation)));
                StartActivityForResult(intent, 2);
                OverridePendingTransition(Resource.Animation.slide_up, Resource.Animation.slide_down);
            };

            // This activity is passed twice: as the context and as the IExamListener for the quiz
            // table.
            _quizView = new QuestionViewTable(this, _quizRecyclerView, _scormWebView, _loadingProgress,this);
            _scormWebView.SetParent(_scormWebView, _quizRecyclerView);

            // The third argument is the path to bootstrap.css, which AddCss copies into internal
            // storage.
            iCFReader.SetView(_scormWebView, _quizView, AddCss());

            // All reader event handlers are attached before Launch, so events raised during launch
            // are caught.
            iCFReader.OnTocLoaded += (sender, e) =>
            {
                _tocItems = iCFReader.GetToc();
                _courseTitle = iCFReader.Title;
            };

            iCFReader.OnPageChange += (sender, e) =>
            {
                onPageChange(e);
            };

            // When the current question equals the total, ShowQuestionProgress goes on to
            // CheckAttemptedStatus.
            iCFReader.QuestionChange += (sender, e) =>
            {
                ShowQuestionProgress(e.current, e.Total);
            };

            // A failed submission shows the message and closes the exam dialog if one is held.
            iCFReader.ExamSubmitError += (sender, e) =>
            {
                Utils.ShowDialog(this, Resources.GetString(Resource.String.app_name), e, Resources.GetString(Resource.String.ok), false, true, true);
                if (_examPopupFragment != null)
                    _examPopupFragment.Dismiss();
            };
            
            // After a successful submission, the result is shown, the control goes back to Next
            // and both navigation buttons become clickable again.
            iCFReader.ExamSubmitted += (sender, e) =>
            {
                LoadResult(e);
                RevertSubmitBtn();
                _nextSection.Clickable = true;
                _previousSection.Clickable = true;
            };

            // Saved exam answers are fed into the reader one page id at a time before Launch, so
            // the exam starts with earlier answers in place.
            if (_assignment != null && _assignment.ExamTestInstance.Count > 0)
            {
                foreach (var test in _assignment.ExamTestInstance)
                {
                    iCFReader.SetExam(test.PageId, test.ExamData, false);
                }

            }

            // Stored manifest data is used when the assignment has it. Launch(null) falls back to
            // the data given to the constructor.
            if (_assignment != null && !string.IsNullOrEmpty(_assignment.ManifestData))
            {
                iCFReader.Launch(_assignment.ManifestData);
            }
            else
            {
                iCFReader.Launch(null);
            }

            ShowProgress();
            // The client is set last. It hides the spinner shown just above once the first page
            // finishes loading.
            _scormWebView.SetWebViewClient(new MywebviewClient(this, this, _productId));
        }

        // Add way to close the NativeReaderAcitivity
        private void CloseReader()
        {
            // Finish only schedules the activity's destruction, so the sync below still starts
            // after the close event is logged.
            AnalyticsManager.GetInstance().LogCourseLaunchEvent(AnalyticsKey.Course.Close, _productId);
            Finish();
            exceuteThread();
        }

        /// <summary>
        /// Creates a SyncViewModel, stores it in the static App.SyncHandler and runs Execute on a
        /// thread-pool thread. The task is not awaited, so the caller returns at once.
        /// </summary>
        public void exceuteThread()
        {
            Task.Run(async () => {
                SyncViewModel syncViewModel = new SyncViewModel();
                App.SyncHandler = syncViewModel;//assigned this viewmodel to static variable
                syncViewModel.Execute();
            });
        }

        //Add styles to quiz page.
        private string AddCss()
        {
            // The path points into the app's internal files directory. It is returned whether or
            // not the copy succeeds; a failure is only written to the console.
            string css_file = this.FilesDir.AbsolutePath + "/bootstrap.css";
            try
            {
                if (!Directory.Exists(css_file))
                {
                    // Copies the asset in 2048-byte chunks. FileMode.Create overwrites any file
                    // already at the path.
                    using (BinaryReader reader = new BinaryReader(Assets.Open("bootstrap.css")))
                    {
                        using (BinaryWriter writer = new BinaryWriter(new FileStream(css_file, FileMode.Create)))
                        {
                            byte[] buff = new byte[2048];
                            int read = 0;
                            while ((read = reader.Read(buff, 0, buff.Length)) > 0)
                            {
                                writer.Write(buff, 0, read);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("exception " + ex);
            }
            return css_file;
        }


        private void SetScormWebSettings()
        {
            // JavaScript, DOM storage and file-URL access are turned on so course pages on disk
            // can load their scripts and files. Universal access from file URLs stays off.
            _webSettings = _scormWebView.Settings;
            _webSettings.JavaScriptEnabled = true;
            _webSettings.LoadWithOverviewMode = true;
            _webSettings.UseWideViewPort = true;
            _webSettings.AllowFileAccess = true;
            _webSettings.AllowFileAccessFromFileURLs = true;
            _webSettings.AllowUniversalAccessFromFileURLs = false;
            _webSettings.DomStorageEnabled = true;

            _scormChromeClient = new ScormChromeClient(_scormWebView, _targetFrame);
            _scormWebView.SetWebChromeClient(_scormChromeClient);
        }

        protected override void OnResume()
        {
            base.OnResume();
            // The network monitor gets this activity as its context each time the reader returns
            // to the foreground.
            NetworkStatusMonitor.GetNetworkStatus().PassContext(this);
            // BookOpen here pairs with BookClose in OnPause. Opening the TOC activity pauses and
            // resumes this one, so it logs one close/open pair.
            KpiAnalyticsManager.GetInstance().bookEvent(KPIAnalyticsKey.EventTypes.BookOpen, _productId);
        }

        protected override void OnPause()
        {
            base.OnPause();
            KpiAnalyticsManager.GetInstance().bookEvent(KPIAnalyticsKey.EventTypes.BookClose, _productId);
        }

        public void HideProgress()
        {
            // Invisible rather than Gone, so the spinner keeps its place in the layout. Public
            // because MywebviewClient calls it.
            _loadingProgress.Visibility = ViewStates.Invisible;
        }

        public void ShowProgress()
        {
            _loadingProgress.Visibility = ViewStates.Visible;
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Android.App.Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // Request code 2 is the TOC activity. It sets "msg" to "true" only when a page was
            // chosen. Its close button finishes without a result, so data is null and nothing
            // happens.
            if (requestCode == 2)
            {
                if (data != null && data.GetStringExtra("msg").Equals("true"))
                {

                    int pageIndex = data.GetIntExtra("index", 0);

                    if (_preTestView.Visibility == ViewStates.Visible) {
                        ShowHidePretesView(false);
                    }

                    // The question counter is hidden, the spinner shown and Submit mode reverted
                    // only when the target differs from the current page. GotoPage runs in both
                    // cases.
                    if (iCFReader.GetCurrentPageIndex() != pageIndex)
                    {
                        _questionNo.Visibility = ViewStates.Gone;
                        ShowProgress();
                        RevertSubmitBtn();
                    }
                    iCFReader.GotoPage(pageIndex);
                }
            }
        }

        /// <summary>
        /// Puts the control into Submit mode. With IsNextButton false, the next tap opens the exam
        /// dialog.
        /// </summary>
        public void changeNextBtnTosubmit()
        {
            _nextSection.SetBackgroundResource(Resource.Drawable.btnbg_submit);
            _nextBtnText.Text = Resources.GetString(Resource.String.submit);
            _nextBtnText.SetTextColor(Color.White);
            _nextSectionImage.Visibility = ViewStates.Gone;
            IsNextButton = false;
        }

        /// <summary>
        /// Changes only the label and icon. The caller sets IsClose, which is what makes the tap
        /// close the reader.
        /// </summary>
        public void ChangeNextToClose() {
            _nextBtnText.Text = Resources.GetString(Resource.String.close);
            _nextBtnText.SetTextColor(Color.Black);
            _nextSectionImage.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Passing true restores only the look and leaves IsNextButton as it is. onPageChange
        /// relies on this so an exam page does not drop out of Submit mode.
        /// </summary>
        private void RevertSubmitBtn(bool isNextAgain = false)
        {
            _nextSection.SetBackgroundResource(Resource.Drawable.reader_navigation_background);
            _nextBtnText.Text = Resources.GetString(Resource.String.section_next);
            _nextBtnText.SetTextColor(Color.Black);
            _nextSectionImage.Visibility = ViewStates.Visible;

            if (!isNextAgain)
                IsNextButton = true;
        }

        private void ShowQuestionProgress(int currentPage, int totalPage)
        {
            _questionNo.Visibility = ViewStates.Visible;
            // Builds a label from resource strings with single spaces, for example the question
            // text, 3, the "of" text, 10.
            _questionNo.Text = Resources.GetString(Resource.String.question_txt) + " " + currentPage.ToString() + " " + Resources.GetString(Resource.String.of_txt) + " " + totalPage.ToString();
            if (currentPage == totalPage)
            {
                CheckAttemptedStatus();
            }

        }

        private void HideQuestionProgress()
        {
            _questionNo.Visibility = ViewStates.Gone;
        }

        void showDialogFragment()
        {
            // Any earlier "examDialog" is removed in the same transaction, so only one dialog
            // shows. The dialog cannot be cancelled, so it stays until one of its options
            // dismisses it.
            FragmentTransaction fragmentTransaction = SupportFragmentManager.BeginTransaction();
            Fragment prev = SupportFragmentManager.FindFragmentByTag("examDialog");
            if (prev != null)
            {
                fragmentTransaction.Remove(prev);
            }

            fragmentTransaction.AddToBackStack(null);

            _examPopupFragment = new ExamPopUpFragment();
            _examPopupFragment.Cancelable = false;
            _examPopupFragment.Show(fragmentTransaction, "examDialog");
        }

        #region NextButton
        /// <summary>
        /// Closes the exam dialog, re-enables navigation and switches the reader to review mode. In
        /// review mode, onPageChange turns the last exam page into Close.
        /// </summary>
        private void ReviewOpen()
        {
            if (_examPopupFragment != null)
            {
                _examPopupFragment.Dismiss();
            }

            _nextSection.Clickable = true;
            _previousSection.Clickable = true;
            iCFReader.SetReview();
        }

        /// <summary>
        /// ResetExam runs, then the control goes back to Next so answers can be revisited before
        /// submitting.
        /// </summary>
        public void ReviewAttemptedAnswersBeforeSubmit() {
            iCFReader.ResetExam();
            _nextSection.Clickable = true;
            _previousSection.Clickable = true;
            RevertSubmitBtn();
        }

        public void ShowPopUp(int index)
        {
            // Index 1 submits, but only with a connection, and otherwise shows a no-internet
            // dialog. Index 2 reviews before submitting, 3 reviews after submitting and 4
            // re-checks the status. Any other value does nothing.
            switch (index)
            {
                case 1: //Call service to server
                    if (Utils.Isconnected())
                    {
                        iCFReader.SubmitExam();
                    }
                    else
                    {
                        Utils.ShowDialog(this, Resources.GetString(Resource.String.internet_error), Resources.GetString(Resource.String.internet_no_connection), Resources.GetString(Resource.String.ok), false, true, true);
                    }
                    break;
                case 2: //To review before submit
                    ReviewAttemptedAnswersBeforeSubmit();
                    break;
                case 3: //To review after submit
                    ReviewOpen();
                    break;
                case 4: //To Check status
                    CheckAttemptedStatus();
                    break;
            }
        }

        private void CheckAttemptedStatus()
        {
            // Submit mode is entered only when the reader reports IsExit and is not locked.
            // UpdateExamData runs either way.
            if (iCFReader.IsExit() && !iCFReader.IsLoack())
            {
                changeNextBtnTosubmit();
            }
            iCFReader.UpdateExamData();
        }

        private void LoadResult(ExamStatusData data)
        {
            try {

                // The pass threshold is MinScore as an integer, or 50 when MinScore is empty. If
                // the conversion throws, including when _assignment is null, the assignment is
                // reloaded and the default is 50 if it is still missing.
                var cPassScore = 50;

                try {
                    cPassScore = Convert.ToInt32(string.IsNullOrEmpty(_assignment.MinScore) ? "50" : _assignment.MinScore);
                } catch (Exception) {

                    _assignment = DBService.GetDB().GetAssignment(_assignmentId);
                    if (_assignment == null) {
                        cPassScore = 50;
                    } else {
                        cPassScore = Convert.ToInt32(string.IsNullOrEmpty(_assignment.MinScore) ? "50" : _assignment.MinScore);
                    }
                        
                }

                // The retry threshold is 80% of the pass score in integer arithmetic. Pass 50
                // gives 50 − 1000/100 = 40. Pass 33 gives 33 − 660/100 = 33 − 6 = 27.
                var cRetryScore = cPassScore - cPassScore * 20 / 100;

                if (data != null)
                {
                    try {
                        // A pre-test shows the result panel. With pass 50, 7 of 10 gives 70.0 and
                        // the pass titles, 4 of 10 gives 40.0 and the retry title, and 3 of 10
                        // gives the low-score texts. Zero correct out of zero total gives NaN,
                        // which fails both comparisons and lands on low score.
                        if (string.Equals(data.Type, "PreTest", StringComparison.CurrentCultureIgnoreCase))
                        {
                            if (_examPopupFragment != null)
                                _examPopupFragment.Dismiss();

                            ShowHidePretesView(true);
                            var actualScore = data.Correct.ToString() + "/" + data.Total.ToString();
                            _scoreText.Text = actualScore;
                            var testPercentage = Convert.ToDouble(data.Correct) * 1.0 / Convert.ToDouble(data.Total) * 100.0;
                            if (testPercentage >= cPassScore) {
                                _preTestTitle.Text = GetString(Resource.String.pre_test_result_xp_title);
                                _youScoredTail.Text = GetString(Resource.String.pre_test_result_xp_tail);
                            } else if (testPercentage >= cRetryScore) {
                                _preTestTitle.Text = GetString(Resource.String.pre_test_result_retry_title);
                                _youScoredTail.Text = GetString(Resource.String.pre_test_result_xp_tail);
                            } else {
                                _preTestTitle.Text = GetString(Resource.String.pre_test_result_low_score_title);
                                _youScoredTail.Text = GetString(Resource.String.pre_test_result_low_score_tail);
                            }
                        }
                        else
                        {
                            // For exam types other than pre-test, the score goes to the exam
                            // dialog held in the field.
                            _examPopupFragment.SetScore(data);
                        }
                        _questionNo.Text = string.Empty;
                    } catch (Exception e) {
                        // Errors are logged to analytics under two event names, one of them with
                        // the stack trace, and are not rethrown.
                        AnalyticsManager.GetInstance().LogEvent("LoadResultCrashInner", _assignment.ProductId, e.Message, e.Source);
                        AnalyticsManager.GetInstance().LogEvent("LoadResultCrashInner2", _assignment.ProductId, e.Message, e.Source + "\n Stack trace  : " + e.StackTrace);
                    }

                }
                else
                {
                    // A null result shows the panel with a "dropped" title and empty score fields.
                    ShowHidePretesView(true);
                    _questionNo.Text = string.Empty;
                    _youScoredTitle.Text = string.Empty;
                    _preTestTitle.Text = Resources.GetString(Resource.String.pre_test_result_dropped_title);
                    _scoreText.Text = string.Empty;
                }
            } catch (Exception e) {
                AnalyticsManager.GetInstance().LogEvent("LoadResultCrashOuter", _assignment.ProductId, e.Message, e.Source);
                AnalyticsManager.GetInstance().LogEvent("LoadResultCrashOuter2", _assignment.ProductId, e.Message, e.Source + "\n Stack trace  : " + e.StackTrace);
            }

        }

        /// <summary>
        /// True shows the result panel above the other views, blanks the web view and hides the
        /// spinner. False only hides the panel.
        /// </summary>
        private void ShowHidePretesView(bool isHide)
        {
            if (isHide)
            {
                _preTestView.Visibility = ViewStates.Visible;
                _preTestView.BringToFront();
                _scormWebView.LoadUrl("about:blank");
                _loadingProgress.Visibility = ViewStates.Invisible;

            }
            else
                _preTestView.Visibility = ViewStates.Gone;
        }

        #endregion
        private void onPageChange(PageChangeArg page)
        {
            IsClose = false;
            // The percentage is truncated, so page 3 of 8 gives 37.5, which becomes 37.
            _sectionProgress.Progress = ((int)(((float)page.current) / ((float)page.Total) * 100));
            // Cases are checked in order: not started shows a Start label with Previous faded out;
            // a final page outside an exam, or of an exam in review mode, becomes Close; an exam
            // page in Submit mode stays in Submit mode; anything else restores Next.
            if (!iCFReader.IsStarted()){
            
                _nextBtnText.Text = Resources.GetString(Resource.String.start);
                _previousSection.Alpha = 0;
            }else if (page.current >= page.Total && !iCFReader.Isexam()){
            
                IsClose = true;
                ChangeNextToClose();
            }
            else if (page.current >= page.Total && iCFReader.Isexam() && iCFReader.IsReviewMode())
            {
                IsClose = true;
                ChangeNextToClose();
            }
            else
            {
                if (page.type == "exam" && !IsNextButton)
                {
                    changeNextBtnTosubmit();
                    _questionNo.Visibility = ViewStates.Visible;
                }
                else
                {
                    _nextBtnText.Text = Resources.GetString(Resource.String.section_next);
                    IsClose = false;
                    RevertSubmitBtn(true);
                    // On page 1, Previous is both invisible and not clickable.
                    if (page.current == 1)
                    {
                        _previousSection.Clickable = false;
                        _previousSection.Alpha = 0;
                    }
                    else
                    {
                        _previousSection.Alpha = 1;
                        _previousSection.Clickable = true;
                    }
                    if (page.type != "exam")
                    {
                        _questionNo.Visibility = ViewStates.Gone;
                    }
                    else
                    {
                        _questionNo.Visibility = ViewStates.Visible;
                    }
                }
            }
        }

        // Handle ( if something on the page loads before the page is actually inflated)
        protected override void OnSaveInstanceState(Bundle outState)
        {
            // Stores the reader's current launch data under the key OnCreate reads back on
            // restore, together with the assignment id.
            outState.PutString("ReaderDataDetails", iCFReader.GetUpdatedLaunchData());
            outState.PutInt(AnalyticsKey.AssignmentId, _assignmentId);
            base.OnSaveInstanceState(outState);
        }
    }

    /// <summary>
    /// Routes page-finished and link events for the reader's web view back to the activity that
    /// created it.
    /// </summary>
    public class MywebviewClient : WebViewClient
    {
        Activity mActivity;
        NativeReaderAcitivity _webviewAcitivity;
        int _productId;

        public MywebviewClient(Activity mActivity, NativeReaderAcitivity webviewAcitivity, int productId)
        {
            this.mActivity = mActivity;
            _webviewAcitivity = webviewAcitivity;
            _productId = productId;
        }

        public override void OnPageFinished(Android.Webkit.WebView view, string url)
        {
            _webviewAcitivity.HideProgress();

            // The analytics event is OpenCompleted until the manager's course-launch flag is true,
            // and NavigationCompleted after that.
            var analyticskey = !AnalyticsManager.GetInstance().GetCourseLaunchBoolean() ? AnalyticsKey.Course.OpenCompleted : AnalyticsKey.Course.NavigationCompleted;
            AnalyticsManager.GetInstance().LogCourseLaunchEvent(analyticskey, _productId);
        }

        //used to open other app outside the app
        public override bool ShouldOverrideUrlLoading(Android.Webkit.WebView view, IWebResourceRequest request)
        {
            string url = request.Url.ToString();

            // "http" also matches https. Such links and mailto links open through an ACTION_VIEW
            // intent in another app, and returning true stops the web view from loading them.
            // Other schemes, such as file pages, load inside the web view.
            if (url.StartsWith("http") || url.StartsWith("mailto:"))
            {
                if (url.Equals(""))
                {
                    return true;
                }
                Intent intent = new Intent(Intent.ActionView, request.Url);
                mActivity.StartActivity(intent);
                return true;
            }

            return false;
        }

        /// <summary>
        /// The string overload repeats the request-based logic for callers that use the older
        /// signature.
        /// </summary>
        public override bool ShouldOverrideUrlLoading(Android.Webkit.WebView view, string url)
        {

            if (url.StartsWith("http") || url.StartsWith("mailto:"))
            {
                if (url.Equals(""))
                {
                    return true;
                }
                Android.Net.Uri uri = Android.Net.Uri.Parse(url);
                Intent intent = new Intent(Intent.ActionView, uri);
                mActivity.StartActivity(intent);
                return true;
            }

            return false;
        }

    }

    /// <summary>
    /// Lists the spine entries in a RecyclerView. TOCAdapter gets this activity as the
    /// ITocNavigation that receives taps.
    /// </summary>
    [Activity(Label = "TOCActivity", Theme = "@style/Theme.AppCompat.Light", WindowSoftInputMode = SoftInput.StateHidden)]
    public class TOCActivity : AppCompatActivity,ZalnoFen.ITocNavigation 
    {
        private TextView _courseTitleLabel;
        private String _courseTitle;
        private int _currentPage;
        private RecyclerView _recyclerView;
        private RelativeLayout _closeButton;
        private DividerItemDecoration _divider;
        private TOCAdapter _tocAdapter;
        private List<Spine> _tocitems;

        public void TocNavigation(int index){

            // An index above zero is treated as one-based: index 3 checks entry 2, and index 0
            // checks entry 0. The unadjusted index is what goes back to the reader.
            int _index = index > 0 ? index - 1 : index;
            bool isExam = CommonUtils.GetInstance().IsTest(_tocitems[_index].Type);
            // Test entries open only when IsReadTest is true, and other entries only when IsRead
            // is true. Otherwise an unlock message is shown.
            if ((isExam == true && _tocitems[_index].IsReadTest == true) || (isExam == false && _tocitems[_index].IsRead == true))
            {
                NavigationFromToc(index);

            }
            else
            {
                Utils.ShowDialog(this, Resources.GetString(Resource.String.unlock_page), Resources.GetString(Resource.String.unlock_next_page), Resources.GetString(Resource.String.ok), false, true, true);
            }
        }

        private void NavigationFromToc(int pos) {
            Intent intent = new Intent(this, typeof(NativeReaderAcitivity));
            // Result Ok with "msg" set to "true" matches the check in
            // NativeReaderAcitivity.OnActivityResult, which passes "index" to GotoPage.
            intent.PutExtra("msg", "true");
            intent.PutExtra("index", pos);
            SetResult(Android.App.Result.Ok, intent);
            Finish();
            OverridePendingTransition(Resource.Animation.slide_down, Resource.Animation.slide_up);
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SupportActionBar.Hide();
            SetContentView(Resource.Layout.toc_activity);
            _courseTitle = Intent.GetStringExtra("coursetitle");
            _currentPage = Intent.GetIntExtra("currentPage", 0);
            // The JSON from the listitem extra is deserialized back into the Spine list used for
            // both the adapter and the lock checks.
            _tocitems = JsonConvert.DeserializeObject<List<Spine>>(Intent.GetStringExtra("listitem"));
           _courseTitleLabel = FindViewById<TextView>(Resource.Id.course_title_label);
            _closeButton = FindViewById<RelativeLayout>(Resource.Id.close_button);
            _recyclerView = FindViewById<RecyclerView>(Resource.Id.recycler_view);
            _courseTitleLabel.Text = _courseTitle;
            // Closing without SetResult returns no data, so the reader stays on its current page.
            _closeButton.Click += (a, c) =>
            {
                Finish();
                OverridePendingTransition(Resource.Animation.slide_down, Resource.Animation.slide_up);
            };
            _recyclerView.SetLayoutManager(new LinearLayoutManager(this));
            _tocAdapter = new TOCAdapter(this, _tocitems, this);
            _recyclerView.SetAdapter(_tocAdapter);
        }
    }

}
