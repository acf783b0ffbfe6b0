/*
 * Decides how to open a product's content and then hands off to a reader activity. OnCreate reads
 * the product id and optional assignment and attempt extras, loads the product and assignment from
 * the local database, and sets the offline, review and attempt state that every later step reads.
 * A downloaded product whose folder still exists is opened offline or re-fetched on retry;
 * anything else goes through the reader-data API. API responses and exam-download results come
 * back as callbacks. These start NativeReaderAcitivity or ScormActivity, or show an error.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using lorvora.Droid.BandwidthConnectivity;
using lorvora.Droid.native_reader;
using ZalnoFen;
using ZalnoFen.Commands;
using ZalnoFen.Enumerations;
using ZalnoFen.Helper;
using ZalnoFen.Model;
using ZalnoFen.Model.Exam;
using ZalnoFen.Model.Home;
using ZalnoFen.offline;
using ZalnoFen.ViewModel;
using Newtonsoft.Json;
using System;
using System.IO;


namespace lorvora.Droid.Activities
{
    /// <summary>
    /// NoHistory keeps this activity out of the back stack, so returning from the reader never
    /// lands here; each launch path also calls Finish itself.
    /// </summary>
    [Activity(Label = "ContentProcessor", ScreenOrientation = Android.Content.PM.ScreenOrientation.Landscape,
        NoHistory = true, Theme = "@style/Theme.AppCompat.Light.NoActionBar")]
   
    public class ContentProcessor : AndroidX.AppCompat.App.AppCompatActivity, IExamdownloader
    {
        /// <summary>
        /// Holds -1 when the intent has no product id, in which case OnCreate stops after showing
        /// an error.
        /// </summary>
        private int _productId;
        private TextView _productTitle;
        private ImageView _coverArtImage;
        /// <summary>
        /// True only when the stored download status is READ; SetParamsForNotificationLaunch can
        /// clear it again.
        /// </summary>
        private bool _isOffline = false;
        private bool _isReview = false;
        /// <summary>
        /// Comes from the attemptNo extra when positive, otherwise from the assignment's
        /// LastAttempt; stays 0 when neither exists.
        /// </summary>
        private int _attemptNo;
        private ExamHandler _examhandler;
        /// <summary>
        /// Set only on the offline branch; ConfigAPICallback uses it to decide whether a failed
        /// config call is reported.
        /// </summary>
        private bool _retry;
        private Product _product;
        private const int ANIMATION_SPEED = 400; // in milliseconds
        private Assignment _assignment;



        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_splash_screen);
            _productTitle = FindViewById<TextView>(Resource.Id.skeletonScreenText);
            _productId = Intent.GetIntExtra(FragmentArgumentKeys.PRODUCT_ID, -1);
            // Without a valid id nothing is loaded; the error dialog is shown and the activity
            // stays open.
            if (_productId == -1)
            {
                var message = Resources.GetString(Resource.String.error_common_try_again);
                ShowErrorAlert(message);
                return;
            }

            // clear cmi data from database
            DBService.GetDB().ClearCMIDataWhenRetry(_productId);
            _product = DBService.GetDB().GetProduct(_productId);

            int assignmentId = Intent.GetIntExtra("assignmentId", -1);
            // An assignmentId extra of -1 lets AssignmentHelper choose the relevant assignment for
            // the product; otherwise it is loaded by id. Later code checks _assignment for null
            // before use.
            _assignment = assignmentId == -1 ? AssignmentHelper.GetRelevantAssignment(_product) : DBService.GetDB().GetAssignment(assignmentId);

            SetImageViewAndBookTitle(_product);

            _isOffline = _product.DownloadStatus == (int)Status.READ;

            // Review mode starts out from the assignment's button status being exactly "review".
            _isReview = string.Equals(CommonUtils.GetInstance().GetButtonStatus(_assignment), "review");
            
            var attemptNo = Intent.GetIntExtra("attemptNo", -1);
            // A positive attempt number forces review, e.g. attemptNo 2 gives _attemptNo 2 and
            // _isReview true whatever the button status; 0 or -1 falls through to the assignment.
            if (attemptNo > 0)
            {
                _attemptNo = attemptNo;
                _isReview = true;
            }
            else if (_assignment != null)
            {
                _attemptNo = _assignment.LastAttempt;
            }
            //check if is for open content from Notification - Pending Intent
            var isForPendingIntent = Intent.GetBooleanExtra("pendingIntent", false);

            // Must run after _isReview is final, because it only acts when the launch is from a
            // notification and in review.
            SetParamsForNotificationLaunch(isForPendingIntent);
            BandwidthConnectivity.NetworkStatusMonitor.GetNetworkStatus().PassContext(this, false, false);

            // CourseExists also resets the status to DOWNLOAD when the folder is gone, so a
            // missing folder sends the product down the online path.
            if (_isOffline && CourseExists(_productId, this))
            {
                // On retry, icf content re-requests reader data, while other formats call the
                // config API, whose callback then opens the offline reader.
                _retry = CommonUtils.GetInstance().GetButtonStatus(_product) == "retry";
                if (_retry)
                {
                    Utils.NetworkSpeedCheck(this);
                    if (_product.Format == "icf")
                        GetReaderDataOnlineAPICall();
                    else
                        ProductConfigOfflineApiCall();
                }
                else
                    OpenOfflineReader(this);
            }
            else
            {
                Utils.NetworkSpeedCheck(this);
                GetReaderDataOnlineAPICall();
            }
        }

        private void SetImageViewAndBookTitle(Product product)
        {
            _productTitle.Text = product.Name;
        }

        /// <summary>
        /// contentPath stays empty for online launches; OpenOfflineReader passes the local file URL
        /// here for icf content.
        /// </summary>
        private void GetReaderDataOnlineAPICall(string contentPath="")
        {
            // Bandwidth monitoring starts only when connected and not in offline mode.
            if (Utils.Isconnected() && !_isOffline)
            {
                NetworkStatusMonitor.GetNetworkStatus().StartBandwidth();
            }
            // Outside review, an assignment with saved CmiData is resumed directly from that data
            // without an API call. Otherwise the API is asked for reader data and answers through
            // GetReaderDataCallback, with assignmentId -1 when there is no assignment.
            if (!_isReview && _assignment != null && !string.IsNullOrEmpty(_assignment.CmiData) )
            {
                Intent readerIntent = new Intent(this, typeof(NativeReaderAcitivity));
                readerIntent.PutExtra("ReaderDataDetails", _assignment.CmiData);
                readerIntent.PutExtra("AssignmentDetails", JsonConvert.SerializeObject(_assignment));
                readerIntent.PutExtra("ContentPath", contentPath);
                readerIntent.PutExtra("reviewCourse", false);
                readerIntent.PutExtra(AnalyticsKey.ProductId, _productId);
                StartActivity(readerIntent);
                OverridePendingTransition(Resource.Animation.slide_left_right, Resource.Animation.slide_right_left);
                Finish();
            }
            else
            {
                GetReaderDataViewModel readerCommand = new GetReaderDataViewModel();
                readerCommand.Execute(new GetReaderDataCommand()
                {
                    id = _productId,
                    review = _isReview,
                    attempt = _attemptNo,
                    callbackListener = GetReaderDataCallback,
                    assignmentId = _assignment != null ? _assignment.AssignmentNumber : -1
                });
            }
        }

        /// <summary>
        /// Success passes the returned data to OpenReader; failure offers the chat option unless
        /// the activity is already finishing.
        /// </summary>
        private void GetReaderDataCallback(APIResponseStatus status, string onlineUrl)
        {
            if (status == APIResponseStatus.SUCCESS)
            {
                OpenReader(onlineUrl);
            }
            else
            {
                if (!IsFinishing)
                    Utils.ShowChatOption(this);
            }
            
        }


        private void ConfigAPICallback(APIResponseStatus status, string data)
        {
            // Only a failed call in retry mode is reported; success, or any result outside retry,
            // continues to launch the content.
            if (_retry && status != APIResponseStatus.SUCCESS)
            {
                var message = Resources.GetString(Resource.String.error_retry);
                ShowErrorAlert(message);
                Utils.ShowChatOption(this);
            }
            else
            {
                // For icf content, stored exams for the product are deleted and the dynamic test
                // instances decide the next step. Only instances with zero attempts trigger an
                // exam download, whose result returns through CheckExamDownloaded or
                // NetworkConnectionError. Every other case opens the offline reader at once.
                if (string.Equals(_product.Format, "icf", StringComparison.OrdinalIgnoreCase))
                {
                    string path = null;
                    // The product id is appended to the storage path with no separator added, and
                    // the manifest is read from "/manifest.json" under that folder.
                    path = CommonUtils.GetInstance().GetStoragePath() + _productId.ToString();
                    DBService.GetDB().DeleteExamUnderproduct(_productId);
                    DynamicTestInstances testInstances = DBService.GetDB().GetDynamicTestInstances(_productId);
                    if (testInstances != null)
                    {
                        if (testInstances.Attempts.Count == 0)
                        {
                            _examhandler = new ExamHandler();
                            _examhandler.SetExamHandler(_productId, path + "/manifest.json", false, this);
                        }
                        else
                        {
                            OpenOfflineReader(this);
                        }
                    }
                    else
                    {
                        OpenOfflineReader(this);
                    }
                }
                else
                {
                    OpenOfflineReader(this);
                }
            }
        }




        /// <summary>
        /// Empty reader data shows a retry error and keeps this activity open instead of launching
        /// the reader.
        /// </summary>
        private void OpenReader(string readerdata)
        {
            if (!string.IsNullOrEmpty(readerdata))
            {
                Intent readerIntent = new Intent(this, typeof(NativeReaderAcitivity));
                readerIntent.PutExtra("ReaderDataDetails", readerdata);
                // Unlike the resume launch, no assignment details or content path are passed, and
                // reviewCourse follows _isReview.
                readerIntent.PutExtra("AssignmentDetails", string.Empty);
                readerIntent.PutExtra("ContentPath", string.Empty);
                readerIntent.PutExtra("reviewCourse", _isReview);
                readerIntent.PutExtra(AnalyticsKey.ProductId, _productId);
                StartActivity(readerIntent);
                OverridePendingTransition(Resource.Animation.slide_left_right, Resource.Animation.slide_right_left);
                Finish();
            }
            else
            {
                var message = Resources.GetString(Resource.String.error_common_try_again);
                ShowErrorAlert(message);
            }
        }

        /// <summary>
        /// Every call in this activity omits cmidata, so the CMIData extra sent to ScormActivity is
        /// null.
        /// </summary>
        private void OpenOfflineReader(Context context, String cmidata=null)
        {
            if (_product.Format == "icf")
            {
                string contentPath = "file://" + Utils.StoragePath(context) + _productId.ToString() + "/";
                GetReaderDataOnlineAPICall(contentPath);
            }
            else
            {
                Intent scormIntent = new Intent(this, typeof(ScormActivity));
                // The product id is sent here as a string, while the reader activities receive it
                // as an int.
                scormIntent.PutExtra(FragmentArgumentKeys.PRODUCT_ID, _productId.ToString());
                scormIntent.PutExtra("attemptNo", _attemptNo);
                scormIntent.PutExtra("CMIData", cmidata);
                scormIntent.PutExtra("IsOffline", _isOffline);
                StartActivity(scormIntent);
                OverridePendingTransition(Resource.Animation.slide_left_right, Resource.Animation.slide_right_left);
                
                Finish();
            }

        }


        /// <summary>
        /// Course Exists will return bool value depending upon the directory path existence with product id
        /// </summary>
        /// <param name="productId"></param>
        /// <param name="context"></param>
        /// <returns></returns>
        private bool CourseExists(int productId, Context context)
        {
            // A course counts as present when a folder named by its product id exists under the
            // storage path.
            if (Directory.Exists(Utils.StoragePath(context) + productId.ToString()))
            {
                return true;
            }
            else
            {
                // A missing folder marks the product as needing download again, so the READ status
                // no longer applies.
                DBService.GetDB().UpdateStatus(productId, Status.DOWNLOAD);
            }

            return false;
        }

        /// <summary>
        /// API call for New Config Offline launch
        /// </summary>
        private void ProductConfigOfflineApiCall()
        {
            ProductConfigViewModel productConfig = new ProductConfigViewModel();
            // The stored asset revision id and the CMIDATA action are sent, and the response is
            // handled by ConfigAPICallback.
            productConfig.Execute(new ScormConfigCommand()
            {
                id = _productId,
                AssetId = DBService.GetDB().GetAssetRevisionId(_productId),
                ActionType = ActionType.CMIDATA,
                callbackListener = ConfigAPICallback
            });
        }

        private void ShowErrorAlert(string message)
        {
            Utils.ShowDialog(this, Resources.GetString(Resource.String.global_error), message, Resources.GetString(Resource.String.global_ok), true, true, true, null, false, false);
        }

        #region Exam Handler

        /// <summary>
        /// ExamHandler reports here once the exam download ends; success opens the offline reader,
        /// and failure shows a retry error plus the chat option.
        /// </summary>
        public void CheckExamDownloaded(bool issucces, int productId = -1)
        {
            if (issucces)
            {
                OpenOfflineReader(this);
            }
            else
            {
                var message = Resources.GetString(Resource.String.error_retry);
                ShowErrorAlert(message);
                Utils.ShowChatOption(this);
            }
        }


        /// <summary>
        /// A network failure during the exam download only shows an alert; nothing is launched and
        /// the activity remains.
        /// </summary>
        public void NetworkConnectionError(int productId = -1)
        {
            var message = Resources.GetString(Resource.String.error_network);
            ShowErrorAlert(message);
        }
        #endregion

        #region Course Status Sync

        /// <summary>
        /// Calling Api for syncing course status in backend, for syncing application will have to go in online mode
        /// </summary>
        private void CourseStatusSync()
        {
            // The sync response triggers the config API call through CoursestatusAPIResponse.
            CourseStatusSyncModel courseStatusModel = new CourseStatusSyncModel();
            courseStatusModel.Execute(new CourseStatusSyncCommand()
            {
                id = _productId.ToString(),
                callbackListener = CoursestatusAPIResponse
            });
        }

        /// <summary>
        /// This response is received after course is synced with backend, then the Config API is initiated.
        /// </summary>
        /// <param name="status"></param>
        /// <param name="data"></param>
        private void CoursestatusAPIResponse(APIResponseStatus status, string data)
        {
            // The status is ignored, so the config call runs even when the sync failed; it is
            // posted to the UI thread.
            RunOnUiThread(ProductConfigOfflineApiCall);

        }

        #endregion

        private void SetParamsForNotificationLaunch(bool notificationEvent)
        {
            // A notification launch in review clears offline mode, so the content is fetched
            // online even when it is downloaded.
            if (notificationEvent && _isReview)
            {
                _isOffline = false;
            }
        }
    }
}
