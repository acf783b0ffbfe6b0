/*
 * Routes the product named by the PRODUCT_ID intent extra to the screen that can open it, and
 * stays off the back stack itself. OnCreate loads the product and its download status from the
 * local database, then switches on the product type. Courses and exams go through
 * InitializeCourseParamsAndTriggerLaunch, which picks an offline or online launch. PDF e-books
 * open a local file or fetch launch data, classrooms and webinars open a meeting link, and video
 * and audio open the media player. Online launches call MakeReaderLaunchDataFetchCall, whose
 * callback ReaderLaunchDataCallback picks the PDF viewer, media player or OpenCourseViewer.
 */
using System;

using Android.App;

using Android.Content;

using Android.OS;

using Android.Views;

using Android.Webkit;

using Android.Widget;

using ZalnoFen;

using ZalnoFen.com.dorvanor.reader.models;

using ZalnoFen.Commands;

using ZalnoFen.Enumerations;

using ZalnoFen.Helper;

using ZalnoFen.Interfaces;

using ZalnoFen.Model;

using ZalnoFen.Model.Home;

using ZalnoFen.offline;

using ZalnoFen.ViewModel;

using lorvora.Droid.BandwidthConnectivity;

using lorvora.Droid.native_reader;

using Newtonsoft.Json;





namespace lorvora.Droid.Portal.Activities

{
    [Activity(Label = "IntermediateLauncherActivity", NoHistory = true,Theme ="@style/Theme.AppCompat.Light.NoActionBar", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]

    /// <summary>

    /// Apr 2021 class added for common activity with all other modules - Launching conent 
    /// </summary>

    public class IntermediateLauncherActivity : Activity, ILaunchProduct

    {

        /// <summary>
        /// Product id from the intent; -1 means the extra was missing, and launch stops with an
        /// error dialog.
        /// </summary>
        int _productId;

        /// <summary>
        /// True when a course should open from its downloaded copy; set in
        /// InitializeCourseParamsAndTriggerLaunch and forced to false before an online launch.
        /// </summary>
        bool _launchOfflineReader;

        /// <summary>
        /// Assignment for the product: from the intent's assignmentId when given, otherwise the
        /// product's relevant assignment; may be null.
        /// </summary>
        Assignment _assignment;

        Product _product;

        /// <summary>
        /// Review flag: true when the intent gave an attempt number above zero, or when CommonUtils
        /// reports the assignment in review. It is sent with the launch-data request and to the
        /// native reader.
        /// </summary>
        bool _assignmentInReview;

        /// <summary>
        /// Attempt number from the intent, -1 when absent; for courses without one it is replaced
        /// by the assignment's LastAttempt.
        /// </summary>
        int _attemptNo;

        /// <summary>
        /// Set in LaunchCourseOffline when the assignment is in retry, has no stored CMI data or is
        /// in review, meaning launch data must be fetched first.
        /// </summary>
        bool _apiCallRequired;

        /// <summary>
        /// True only when the product format equals "icf" exactly (case-sensitive); it selects the
        /// native reader over ScormActivity.
        /// </summary>
        bool _icfCourse;

        /// <summary>
        /// Download status read from the database as the int value of Status; it is compared with
        /// Status.READ to choose offline paths for PDFs and media.
        /// </summary>
        int _downloadStatus;



        protected override void OnCreate(Bundle savedInstanceState)

        {

            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_intermediate_launcher);

            // -1 stands for a missing extra, so a real product id must never be -1.
            _productId = Intent.GetIntExtra(FragmentArgumentKeys.PRODUCT_ID, -1);

            if (_productId == -1)

            {

                string err = Resources.GetString(Resource.String.unable_to_get_product_info);

                ShowErrorAlert(err);

                return;

            }

            // Passes this activity as context to the shared network status monitor before any
            // launch path runs.
            NetworkStatusMonitor.GetNetworkStatus().PassContext(this);
            var headerTitle = FindViewById<TextView>(Resource.Id.reader_header_title);
            // An unknown product id ends the activity without a dialog.
            _product = DBService.GetDB().GetProduct(_productId);

            if (_product == null)

            {

                Finish();

                return;

            }

            _downloadStatus = DBService.GetDB().GetStatus(_product.ProductId);

            headerTitle.Text = _product.Name;

            // Type strings match case-sensitively, so each accepted spelling is listed; any other
            // value, such as "EBOOK", falls through to the error dialog.
            switch (_product.ProductType)

            {

                case "Course":

                case "course":

                case "Exam":

                case "exam":

                    InitializeCourseParamsAndTriggerLaunch();

                    break;

                case "eBook":

                case "ebook":

                    // A null format is treated as PDF here; ReaderLaunchDataCallback can later
                    // learn and store the real format from the launch data.
                    if (_product.Format == null || CommonUtils.GetInstance().CourseIsPdf(_product.Format))

                    {

                        initAssignment();

                        // The offline file is the storage path plus "<productId>.pdf"; for
                        // example, product 42 maps to "42.pdf" under that path.
                        var path = Utils.StoragePath(this) + _productId + ".pdf";

                        // The offline path needs both the file on disk and a READ status; if
                        // either is missing, launch data is fetched online. The assignment's CMI
                        // data, or an empty string, is sent as launch data.
                        if (System.IO.File.Exists(path) && _downloadStatus == (int)Status.READ)

                        {

                            // Offline case - 

                            var readPdf = new Intent(this, typeof(PdfViewerActivity));

                            readPdf.PutExtra(FragmentArgumentKeys.PRODUCT_ID, _productId);

                            readPdf.PutExtra("OfflineURL", path);

                            string cmiData = _assignment != null && _assignment.CmiData != null ? _assignment.CmiData : "";

                            readPdf.PutExtra("LaunchData", cmiData);

                            readPdf.PutExtra("VIEW_STATUS", "OFFLINE");

                            StartActivity(readPdf);

                        }

                        else

                        {

                            // Online case -

                            MakeReaderLaunchDataFetchCall();
                        }

                    }

                    else

                    {

                        ShowErrorAlert("Format Error");

                    }

                    break;

                case "Webinar":

                case "webinar":

                case "VirtualClassroom":

                case "Classroom":

                case "classroom":

                case "virtualClassroom":

                    initAssignment();

                    StartClassroomOrWebinar();

                    break;

              



                case "Video":

                case "video":

                case "Audio":

                case "audio":

                    // Video and audio with READ status skip the launch-data fetch; other statuses
                    // fetch it first, and the callback reaches OpenMediaPlayer through its
                    // IsVideo/IsAudio check.
                    initAssignment();

                    if (_downloadStatus == (int)Status.READ)

                    {

                        OpenMediaPlayer();

                    }

                    else

                    {

                        MakeReaderLaunchDataFetchCall();

                    }

                    break;

                default:

                    string error = Resources.GetString(Resource.String.unable_to_get_product_info);

                    ShowErrorAlert(error);

                    break;

            }




        }



        /// <summary>

        /// For Webianr/ classroom open
        /// </summary>

        async void StartClassroomOrWebinar()

        {

            // _assignment comes from initAssignment; without one there is no meeting link to open.
            if (_assignment == null)

            {

                ShowErrorAlert(Resources.GetString(Resource.String.unable_to_get_product_info));

                return;

            }

            // Any non-null prerequisite result blocks the launch with a dialog, and this path
            // returns without finishing the activity.
            var preReqs = DBService.GetDB().GetPreRequisites(_assignment.TrainingProgramId, _assignment.SessionName, _assignment.ProductId);

            if (preReqs != null)

            {

                Utils.ShowDialog(this, Resources.GetString(Resource.String.prerequisite_dialog_title), 

                    Resources.GetString(Resource.String.prerequisite_dialog_message), 

                    Resources.GetString(Resource.String.ok_caps), true, true);

                return;

            }

            if (Utils.Isconnected())

            {

                try

                {

                    // The assignment's meeting link opens in whatever app handles its URI;
                    // StartActivity throws when no app does, and the catch below detects that from
                    // the message text.
                    Android.Net.Uri uri = Android.Net.Uri.Parse(_assignment.GlobalSettingsData.MeetingLink);

                    var intent = new Intent(Intent.ActionView, uri);

                    StartActivity(intent);

                    // After the link opens, the assignment is marked "IN_COMPLETE" on the server;
                    // an "internalError" or "error" status only shows a toast, and the activity
                    // still finishes.
                    ZalnoFen.Cloud.Model.Response response = await CommonUtils.GetInstance().MarkCourseComplete(_product.ProductId, _product.RelevantAssignmentId, "IN_COMPLETE");

                    if (response.status == "internalError" 
                        || response.status == "error")

                    {

                        Toast.MakeText(this.BaseContext, Resources.GetString(Resource.String.Actions_failed), ToastLength.Long).Show();

                    }

                }

                catch (Exception e)

                {

                    // Message and source are joined and lower-cased so "No Activity found" matches
                    // regardless of case. That case asks the user to install the meeting app, any
                    // other failure shows the chat option, and both return without finishing.
                    if ((e.Message + e.Source).ToLower().Contains("no activity found"))

                    {

                        Utils.ShowDialog(this, "Zoom not Installed", "Install Zoom Application to continue", 

                            Resources.GetString(Resource.String.ok), false, false, false, null, false, true);

                    }

                    else

                    {

                        ShowURLFailed();

                    }

                    return;

                }

            }

            else

            {

                // Without a connection the network dialog is shown, and the method then falls
                // through to Finish.
                Utils.ShowDialog(this, Resources.GetString(Resource.String.Network_error), 

                    Resources.GetString(Resource.String.internet_is_not_available), 

                    Resources.GetString(Resource.String.ok), false, true);

            }

            // Reached after a launch attempt or the offline dialog; the prerequisite and exception
            // paths return before this point.
            Finish();

        }



        /// <summary>
        /// Opens MediaPlayerActivity when the content can be reached. Offline-accessible content
        /// needs no network. Other content needs a connection and, when no asset URL is stored,
        /// first fetches a download URL from the cloud and saves it to the database.
        /// </summary>
        async void OpenMediaPlayer()

        {

            try

            {

                // Stored CMI data is the launch data, or an empty string when there is no
                // assignment or no data.
                string launchData = _assignment != null && _assignment.CmiData != null ? _assignment.CmiData : "";

                if (CommonUtils.GetInstance().IsOfflineAccessible(_product) || Utils.Isconnected())

                {

                    if (!CommonUtils.GetInstance().IsOfflineAccessible(_product) && _product.AssetURL == null)

                    {

                        ZalnoFen.Cloud.Model.Response response = await ZalnoFen.Cloud.CloudService.GetCloud().GetDownLoadURL(_product.ProductId.ToString(), true);

                        if ((string.Equals(response.status, "error", StringComparison.OrdinalIgnoreCase)) ||

                            (string.Equals(response.status, "internalError", StringComparison.OrdinalIgnoreCase)))

                        {

                            ShowURLFailed();

                            return;

                        }

                        // The response data is DownloadPath JSON; its offline content URL is saved
                        // as the asset URL, and a blank value counts as a failure.
                        string path = JsonConvert.DeserializeObject<DownloadPath>(response.data).contentUrl.Offline;

                        if (string.IsNullOrWhiteSpace(path))

                        {

                            ShowURLFailed();

                            return;

                        }

                        DBService.GetDB().UpdateAssetURL(_product.ProductId, path);

                    }

                    Intent mediaPlay = new Intent(this, typeof(MediaPlayerActivity));

                    mediaPlay.PutExtra(AnalyticsKey.ProductId, _productId);

                    mediaPlay.PutExtra("LaunchData", launchData);

                    // VIEW_STATUS follows the database status read in OnCreate, not whether a URL
                    // was fetched just now.
                    mediaPlay.PutExtra("VIEW_STATUS",

                        _downloadStatus == (int)Status.READ ? "OFFLINE" : "ONLINE");

                    StartActivity(mediaPlay);

                }

                else

                {

                    Utils.ShowDialog(this, Resources.GetString(Resource.String.Network_error), 

                        Resources.GetString(Resource.String.internet_is_not_available), 

                        Resources.GetString(Resource.String.ok), false, true);

                }

            }

            catch (Exception)

            {

                // Any exception on the way, including while reading the download response, ends in
                // the chat option.
                Utils.ShowChatOption(this);

            }

        }

        /// <summary>

        /// Display chat option with 'request content' option

        /// </summary>

        private void ShowURLFailed()

        {

            // Every URL or download failure in this class goes through here to the shared chat
            // option.
            Utils.ShowChatOption(this);

        }



        /// <summary>
        /// Decides how a course or exam starts. An intent attemptNo of 2 sets review to true, while
        /// 0 or -1 takes the assignment's LastAttempt and asks CommonUtils whether it is in review.
        /// Offline is chosen only when not in review, the product's own DownloadStatus field is
        /// READ, and the content folder exists.
        /// </summary>
        private void InitializeCourseParamsAndTriggerLaunch()

        {

            initAssignment();

            if (_assignment == null)

            {

                // Without an assignment nothing is launched.
                return;

            }

            if (_attemptNo > 0)

            {

                 _assignmentInReview = true;

            }

            else

            {

                _attemptNo =  _assignment.LastAttempt;

                _assignmentInReview = CommonUtils.GetInstance().AssignmentInReview( _assignment);

            }

            // This reads _product.DownloadStatus, not the _downloadStatus value read from the
            // database in OnCreate.
            _launchOfflineReader =  _assignmentInReview == false && ( _product.DownloadStatus == (int)Status.READ);

            _icfCourse = string.Equals(_product.Format, "icf");

            if ( _launchOfflineReader && CourseExists(_productId))

            {

                LaunchCourseOffline();

                return;

            }

            // Cleared so that OpenCourseViewer treats the course as online, even when the status
            // was READ but the folder is missing.
            _launchOfflineReader = false;

            LaunchCourseOnline();

        }

        /// <summary>
        /// Reads the assignmentId and attemptNo extras, where -1 means absent. An explicit id is
        /// looked up in the database; otherwise the relevant assignment for _product is used, so
        /// _product must already be loaded.
        /// </summary>
        private void initAssignment()

        {

            var assignmentId = Intent.GetIntExtra("assignmentId", -1);

            _assignment = assignmentId == -1 ? AssignmentHelper.GetRelevantAssignment(_product) :

                DBService.GetDB().GetAssignment(assignmentId);

            _attemptNo = Intent.GetIntExtra("attemptNo", -1);

        }


        /// <summary>
        /// Wraps the shared dialog with the "unable to open course" title, used for the missing id,
        /// the format error, an unknown type and a missing classroom assignment.
        /// </summary>
        private void ShowErrorAlert(string message)

        {

            Utils.ShowDialog(this, Resources.GetString(Resource.String.unable_to_open_course), message,

                Resources.GetString(Resource.String.ok_caps), true, true);

        }



        /// <summary>
        /// Checks for the unpacked course folder at the storage path plus the product id; a missing
        /// folder also resets the stored status to Status.DOWNLOAD.
        /// </summary>
        private bool CourseExists(int productId)

        {

            var dirPath = Utils.StoragePath(this) + productId;

            var exists = System.IO.Directory.Exists(dirPath);

            if (!exists)

            {

                DBService.GetDB().UpdateStatus(productId, Status.DOWNLOAD);

            }

            return exists;

        }



        /// <summary>
        /// Requests launch data through GetReaderDataViewModel with the product id, review flag,
        /// attempt number and assignment number (-1 without an assignment); the result arrives in
        /// ReaderLaunchDataCallback.
        /// </summary>
        void MakeReaderLaunchDataFetchCall()

        {

            GetReaderDataViewModel vModel = new GetReaderDataViewModel();

            GetReaderDataCommand command = new GetReaderDataCommand

            {

                id = _productId,

                review = _assignmentInReview,

                attempt = _attemptNo,

                callbackListener = ReaderLaunchDataCallback,

                assignmentId = _assignment == null ? -1 : _assignment.AssignmentNumber

            };

            vModel.Execute(command);

        }

        void ReaderLaunchDataCallback(APIResponseStatus status, string launchData)

        {

            // Success needs both a SUCCESS status and non-empty data; anything else shows the
            // reply as a prerequisite message when it mentions one, or else the chat option.
            if (status == APIResponseStatus.SUCCESS && !string.IsNullOrEmpty(launchData))

            {

                // A product with no known format takes it from the reader config in the launch
                // data; after saving it, _icfCourse is recomputed from _product.Format.
                if (_product.Format == null)

                {

                    var settings = new JsonSerializerSettings

                    {

                        NullValueHandling = NullValueHandling.Ignore,
                        MissingMemberHandling = MissingMemberHandling.Ignore
                    };
                    var data = JsonConvert.DeserializeObject<LauncherData>(launchData, settings);

                    DBService.GetDB().SetProductFormat(_product, data.ReaderConfig.assetFormat);

                    _icfCourse = string.Equals(_product.Format, "icf");

                }



                // Free products with no relevant assignment (-1) have their CMI data stripped from
                // the launch data before it is passed on.
                if (_product.Meta != null && _product.Meta.BusinessModel != null &&

                    _product.Meta.BusinessModel == "free" && _product.RelevantAssignmentId == -1)

                {

                    launchData = CommonUtils.GetInstance().StripCMIData(launchData);

                }

                // The PDF check comes first, then video or audio; every other format goes to
                // OpenCourseViewer.
                if (CommonUtils.GetInstance().CourseIsPdf(_product.Format))

                {

                    var pdfActivity = new Intent(this, typeof(PdfViewerActivity));

                    pdfActivity.PutExtra(FragmentArgumentKeys.PRODUCT_ID, _productId);

                    pdfActivity.PutExtra("LaunchData", launchData);

                    pdfActivity.PutExtra("VIEW_STATUS", "ONLINE");
                    this.StartActivity(pdfActivity);

                }

                else if (CommonUtils.GetInstance().IsVideo(_product) ||

                         CommonUtils.GetInstance().IsAudio(_product))

                {

                    // OpenMediaPlayer sends the assignment's stored CMI data, not the launch data
                    // just received.
                    OpenMediaPlayer();

                }

                else

                {

                    OpenCourseViewer(launchData);

                }

            }

            else

            {

                // For Assignment prerequisites API  return message 

                if (!string.IsNullOrEmpty(launchData) && launchData.ToLower().Contains("prerequisite"))

                {

                    // The reply text itself becomes the dialog message.
                    Utils.ShowDialog(this, Resources.GetString(Resource.String.prerequisite_dialog_title),

                        launchData, Resources.GetString(Resource.String.ok_caps), true, true);

                }

                else

                {

                    Utils.ShowChatOption(this);

                }

            }

        }



        /// <summary>
        /// Builds the reader intent on the UI thread: ICF courses go to the native reader and all
        /// others to ScormActivity, and this activity then finishes with a fade.
        /// </summary>
        void OpenCourseViewer(string readerdata = null)

        {

            RunOnUiThread(() =>

            {

                Intent launchIntent;

                // The native reader path reads _assignment.AssignmentNumber, so it needs a
                // non-null assignment.
                if (_icfCourse)

                {

                    launchIntent = new Intent(this, typeof(NativeReaderAcitivity));

                    launchIntent.PutExtra(AnalyticsKey.ProductId, _productId);

                    launchIntent.PutExtra("reviewCourse", _assignmentInReview);

                    launchIntent.PutExtra(AnalyticsKey.AssignmentId, _assignment.AssignmentNumber);



                    if (_launchOfflineReader)

                    {

                        string cmiJson = string.Empty;

                        if (string.IsNullOrEmpty(_assignment.CmiData) && !string.IsNullOrEmpty(readerdata))

                        {

                            cmiJson = readerdata;

                        }

                        else

                        {

                            cmiJson = _assignment.CmiData;

                        }

                        string contentPath = "file://" + Utils.StoragePath(this) + _productId + "/";

                        launchIntent.PutExtra("ReaderDataDetails", cmiJson);

                        launchIntent.PutExtra("ContentPath", contentPath);

                    }

                    else

                    {

                        // Online ICF passes the fetched reader data and leaves ContentPath empty.
                        launchIntent.PutExtra("ReaderDataDetails", readerdata);

                        launchIntent.PutExtra("ContentPath" , string.Empty);

                    }

                }

                else

                {
                    string cmiJson = string.Empty;
                    // From LaunchCourseOffline readerdata is null, so the stored CMI data is
                    // stripped down to the assignment's SCO id; in every other case the passed
                    // data goes through unchanged.
                    if (_launchOfflineReader && string.IsNullOrEmpty(readerdata))
                    {
                        cmiJson = CommonUtils.GetInstance().StripScormCMIData(_assignment.CmiData, _assignment.ScoId);
                    }
                    else
                    {
                        cmiJson = readerdata;
                    }
                    // ScormActivity always receives the assignment's LastAttempt, replacing any
                    // attempt number from the intent.
                    _attemptNo = _assignment.LastAttempt;
                    launchIntent = new Intent(this, typeof(Droid.Activities.ScormActivity));

                    // The product id is sent as a string here, unlike the int extras sent to the
                    // other viewers.
                    launchIntent.PutExtra(FragmentArgumentKeys.PRODUCT_ID, _productId.ToString());

                    launchIntent.PutExtra("attemptNo", _attemptNo);

                    launchIntent.PutExtra("CMIData", cmiJson);

                    launchIntent.PutExtra("IsOffline", _launchOfflineReader);

                }

                StartActivity(launchIntent);

                OverridePendingTransition(Android.Resource.Animation.FadeIn, Android.Resource.Animation.FadeOut);

                Finish();

            });

        }



        /// <summary>
        /// An offline launch still fetches launch data when the assignment is in retry, has no
        /// stored CMI data or is in review, and that needs a connection. Otherwise the course opens
        /// from disk with the stored CMI data.
        /// </summary>
        public void LaunchCourseOffline()

        {

            _apiCallRequired = CommonUtils.GetInstance().AssignmentInRetry(_assignment)

                || string.IsNullOrWhiteSpace(_assignment.CmiData) || _assignmentInReview;

            if (_apiCallRequired)

            {

                if (!Utils.Isconnected())

                {

                    Utils.ShowDialog(this, Resources.GetString(Resource.String.Network_error), Resources.GetString(Resource.String.internet_is_not_available),

                       Resources.GetString(Resource.String.ok), true, true, true, null, false, false);

                    return;

                }

                // Bandwidth tracking starts just before the launch-data request.
                NetworkStatusMonitor.GetNetworkStatus().StartBandwidth();

                MakeReaderLaunchDataFetchCall();

                


                return;

            }

            OpenCourseViewer();

        }

        /// <summary>
        /// Since _launchOfflineReader is false on this path, every non-ICF course fetches launch
        /// data. Only an ICF course with stored CMI data, not in retry or review, opens directly
        /// with that data and an empty ContentPath.
        /// </summary>
        public void LaunchCourseOnline()

        {

            if (CommonUtils.GetInstance().AssignmentInRetry(_assignment) || string.IsNullOrWhiteSpace(_assignment.CmiData) ||

                _assignmentInReview || (!_launchOfflineReader && !_icfCourse))

            {

                if (!Utils.Isconnected())

                {

                    Utils.ShowDialog(this, Resources.GetString(Resource.String.Network_error), Resources.GetString(Resource.String.internet_is_not_available),

                       Resources.GetString(Resource.String.ok), true, true, true, null, false, false);

                    return;

                }

                if (Utils.Isconnected())

                    NetworkStatusMonitor.GetNetworkStatus().StartBandwidth();



                MakeReaderLaunchDataFetchCall();

                

              

                return;

            }

            OpenCourseViewer(_assignment.CmiData);

        }

        public void LaunchEpubEbook()

        {

        }



        public void LaunchPdfEbook()

        {

        }



        public void LaunchAudioEbook()

        {

        }



        public void LaunchVideoEbook()

        {

        }



        public void LaunchJounrals()

        {

        }

    }

}
