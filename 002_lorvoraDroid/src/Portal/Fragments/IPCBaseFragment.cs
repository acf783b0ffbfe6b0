/*
 * Abstract base fragment that turns shelf events from subclasses into actions: opening the reader,
 * opening a details screen, or starting, pausing, cancelling and restarting downloads through a
 * background service. A click enters OnShelfItemClicked and may pass through the storage
 * permission check before PerformUserEvent either opens content, possibly after a
 * responsive-content alert, or starts a download. Three receivers, each built with this fragment,
 * are registered in OnResume and unregistered in OnPause; progress and status callbacks write the
 * product status to the local database and call overridable card and product hooks. Status updates
 * that arrive while the fragment is not resumed are queued by product id and replayed on the next
 * resume. _readProduct and _readAssignment carry the last clicked product and assignment from the
 * click, through the permission result, to the reader launch.
 */
using Android;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using ZalnoFen;
using ZalnoFen.Enumerations;
using ZalnoFen.Helper;
using ZalnoFen.Model;
using ZalnoFen.Model.Home;
using ZalnoFen.Model.Response;
using lorvora.Droid.BandwidthConnectivity;
using lorvora.Droid.Helpers;
using lorvora.Droid.Helpers.Download;
using lorvora.Droid.Interface;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using AppCompatImageView = AndroidX.AppCompat.Widget.AppCompatImageView;
using AsyncTask = Android.OS.AsyncTask;
using ContextCompat = AndroidX.Core.Content.ContextCompat;
using Fragment = AndroidX.Fragment.App.Fragment;
using ImageView = Android.Widget.ImageView;
using LocalBroadcastManager = AndroidX.LocalBroadcastManager.Content.LocalBroadcastManager;
using Snackbar = Google.Android.Material.Snackbar.Snackbar;
using ActivityCompat = AndroidX.Core.App.ActivityCompat;
using Android.App;
using lorvora.Droid.Receivers;
using ZalnoFen.offline;
using lorvora.Droid.Portal.Activities;
using lorvora.Droid.Portal.Fragments.Dashboard.Redesign;
using lorvora.Droid.Controllers;

namespace lorvora.Droid.Portal.Fragments
{
    /// <summary>
    /// Parent fragment class that handles all user events from childs and its common functionalities
    /// </summary>
    public abstract class IPCBaseFragment : Fragment, IShelfItemClickListener, IProgressHandler, IRefresh, ICourseStatusUpdate,IResponsiveReaderDialog, ISyncBroadcastReceived, IDownloadsPrompt
    {
        /// <summary>
        /// Request code matched in OnRequestPermissionsResult to replay the stored pending event.
        /// </summary>
        private const int STORAGE_PERMISSION_CODE = 200;
        /// <summary>
        /// Request code for the details screen; an Ok result from it sends the host activity to the
        /// downloads section.
        /// </summary>
        private const int REQ_DETAILS_CODE = 400;
        /// <summary>
        /// Together with _pendingPermissionProduct, saved when a runtime permission request is
        /// made, so OnRequestPermissionsResult can run PerformUserEvent once access is granted.
        /// </summary>
        protected UserEvents _pendingPermisisonEvent;
        protected Product _pendingPermissionProduct;
        /// <summary>
        /// Kept so the rationale can be dismissed when the permission result arrives.
        /// </summary>
        protected Snackbar _rationalSnackBar;
        protected Assignment _assignment, selectedAssignment;
        /// <summary>
        /// Last product clicked for opening; SyncProductDetails and ResumeUserEvent read it.
        /// </summary>
        private Product _readProduct;
        /// <summary>
        /// Set on each product click and consumed by SyncProductDetails on the next resume, which
        /// broadcasts one course update for _readProduct.
        /// </summary>
        public bool _courseLaunced = false;
        private CourseStatusUpdateReceiver _updateReceiver;
        /// <summary>
        /// Guards RegisterBroadcastReceiver against registering the same receivers twice.
        /// </summary>
        private bool _receiverRegistered = false;
        /// <summary>
        /// Product ids whose status changed while the fragment was not resumed; created lazily and
        /// drained in OnResume.
        /// </summary>
        private List<int> _pendingUIupdateItems;
        private SyncStatusReceiver _syncStatusReceiver;
        DownloadProgressListener _downloadListener;
        /// <summary>
        /// Assignment tied to the current reader launch; its AssignmentNumber goes to the reader as
        /// the assignment id.
        /// </summary>
        protected Assignment _readAssignment;
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // The null checks create each receiver once per fragment instance, so the same objects
            // are registered and unregistered across every pause and resume cycle.
            if (_updateReceiver == null)
            {
                _updateReceiver = new CourseStatusUpdateReceiver(this);
            }

            if (_syncStatusReceiver == null)
            {
                _syncStatusReceiver = new SyncStatusReceiver(this);
            }

            if (_downloadListener == null) {
                _downloadListener = new DownloadProgressListener(this);
            }
        }

        public override void OnPause()
        {
            base.OnPause();

            // Pairs with registration in OnResume, so no broadcasts reach the fragment while it is
            // paused; status changes reported through UpdateCourseStatus meanwhile are queued
            // instead.
            UnregisterBroadcastReceiver();
        }

        public override void OnResume()
        {
            base.OnResume();

            // Queued updates are replayed before the receivers are registered again.
            UpdateUIForPendingItems();
            RegisterBroadcastReceiver();
            // Broadcasts a course update for the product launched from here, once the user returns
            // to this fragment.
            SyncProductDetails();
        }

        public override void OnDestroy() {
            base.OnDestroy();
        }

        /// <summary>
        /// viewType selects the action, and obj carries a Product, a product id or a training plan
        /// depending on the case; the third argument may be an Assignment, a View or a Bundle.
        /// </summary>
        public virtual void OnShelfItemClicked(object obj, int viewType ,  object view=null)
        {
            View _v = null;
            // Callers can pass an Assignment in the view slot. It is kept in _readAssignment and later decides
            // which assignment id goes to the reader. Any other view object counts only if it is
            // an AppCompatImageView or a plain View; anything else ends up as null.
            if (view != null && view.GetType()==typeof(Assignment)) {
                _readAssignment =(Assignment)view;
            } else {
                _v = view != null ? view.GetType() == typeof(AppCompatImageView) ? (ImageView)view : view.GetType().Equals(typeof(View)) ? (View)view : null : null;
            }
             // Stays null unless a details case finds a Bundle in the view slot; a Bundle never
             // becomes _v because it fails both View checks above.
             Bundle b = null;
            switch (viewType)
            {
                case ItemViewType.PRODUCT_CLICK:
                    _readProduct = (Product)obj;
                    _courseLaunced = true;
                    // The stored assignment is reused only when it belongs to the clicked product;
                    // otherwise AssignmentHelper picks one, e.g. an Assignment with ProductId 7
                    // passed alongside product 9 is replaced.
                    if (_readAssignment == null || (_readAssignment != null && _readAssignment.ProductId != _readProduct.ProductId)) {
                        _readAssignment = AssignmentHelper.GetRelevantAssignment(_readProduct);

                    }
                    // Products whose status is DOWNLOAD go straight to PerformUserEvent; every
                    // other status passes through CheckForStoragePermision first.
                    if (_readProduct.DownloadStatus == (int)Status.DOWNLOAD)
                    {
                        PerformUserEvent(_readProduct, UserEvents.OPEN, _v);
                    }else
                    {
                        CheckForStoragePermision(_readProduct, UserEvents.OPEN, _v);
                    }
                    break;
                case ItemViewType.PRODUCT_DETAILS:
                case ItemViewType.PRODUCT_DETAILS_ON_DIFF_TAB:
                    if (view != null && view is Bundle)
                    {
                        b = (Bundle)view;
                    }
                    Product _product = null;
                    // Anything that is not exactly a Product is unboxed as an int product id, and
                    // a product missing from the database ends the case without navigation.
                    if (obj.GetType() == typeof(Product))
                    {
                        _product = (Product)obj;
                    }else
                    {
                        int productId = (int)obj;
                        _product = DBService.GetDB().GetProductById(productId);
                    }
                    if (_product != null)
                    {
                        OpenDetailsPage(_product, _v, b);
                    }
                    break;
                case ItemViewType.TP_CLICK:
                    if (view != null && view is Bundle)
                    {
                        b = (Bundle)view;
                    }
                    // obj is passed on unchanged; OpenDetailsPage treats any non-Product object as
                    // a TrainingPlan.
                    OpenDetailsPage(obj, _v, b);
                    break;
                case ItemViewType.DOWNLOAD_CLICKED:
                    Product _productDownload = (Product)obj;
                    // Downloads need connectivity; offline, a dialog is shown and nothing is
                    // started.
                    if (Utils.Isconnected())
                    {
                        CheckForStoragePermision(_productDownload, UserEvents.DOWNLOAD);
                    }else
                    {
                        Utils.ShowDialog(Activity, Resources.GetString(Resource.String.no_connectivity_for_download), Resources.GetString(Resource.String.do_you_want_to_connect_net), Resources.GetString(Resource.String.okay), false, true, true, null);
                    }
                    break;
                case ItemViewType.DOWNLOAD_PAUSE_CLICKED:
                    Product _productPause = (Product)obj;
                    // Pausing writes DOWNLOAD, the same status UpdateProductProgress stores for a
                    // PAUSED report, before the service is told to pause.
                    DBService.GetDB().UpdateStatus(_productPause.ProductId, Status.DOWNLOAD);
                    SendDownloadServiceIntent(ItemViewType.DOWNLOAD_PAUSE_CLICKED, _productPause.ProductId);
                    break;
                case ItemViewType.DOWNLOAD_CANCEL_CLICKED:
                    Product _productCancel = (Product)obj;
                    // Cancel removes the content files and the exam records for the product, then
                    // broadcasts a download update; the notification id cancelled below is the
                    // product id.
                    CommonUtils.GetInstance().DeleteContent(Utils.StoragePath(Context), _productCancel);
                    DBService.GetDB().DeleteExamUnderproduct(_productCancel.ProductId);
                    SendStatusUpdateBrodcast(_productCancel.ProductId, true);
                    // As This event is for cancelling the downloads and removing the product from Downloads tab as well
                    NotificationManager notifymanager = (NotificationManager)Activity.GetSystemService(Context.NotificationService);
                    notifymanager.Cancel(_productCancel.ProductId);
                    break;
                // a fallback option for Retry download, using this in download tab
                case ItemViewType.DOWNLOAD_RESTART_CLICKED:
                    Product _productRetry = (Product)obj;
                    // The download update is broadcast before the restart request reaches the
                    // service.
                    SendStatusUpdateBrodcast(_productRetry.ProductId, true);
                    SendDownloadServiceIntent(ItemViewType.DOWNLOAD_RESTART_CLICKED, _productRetry.ProductId);
                    break;
            }
        }

        /// <summary>
        /// progress carries either a percentage or a ProductDownloadingStatus code; all handling
        /// runs on the UI thread, so overrides of UpdateCardForProgressChange are called there.
        /// </summary>
        public void UpdateProductProgress(int productId, int progress)
        {
            Activity.RunOnUiThread(() =>
            {
                // 100 means complete: status becomes READ, the card is refreshed with sorting and
                // a download update is broadcast.
                if (progress == 100)
                {
                    DBService.GetDB().UpdateStatus(productId, Status.READ);
                    UpdateCardForProgressChange(productId,true);
                    SendStatusUpdateBrodcast(productId, true);
                }else if( progress == (int)ProductDownloadingStatus.DEVICE_NOT_ELIGIBLE ||
                    progress == (int)ProductDownloadingStatus.SPACE_NOT_AVAILABLE ||
                    progress == (int)ProductDownloadingStatus.BAD_NETWORK_ERROR ||
                    progress == (int)ProductDownloadingStatus.PARTIAL_CONTENT_ERROR
                 )
                {
                    // Any of these four failure codes resets the product to DOWNLOAD through
                    // UpdateStatus.
                    UpdateStatus(productId);
                }
                else if (progress == (int)ProductDownloadingStatus.PARTIAL_CONTENT) {
                    // Partial content is stored as its own status and the card is refreshed
                    // without sorting.
                    DBService.GetDB().UpdateStatus(productId, Status.PARTIAL_CONTENT);
                    UpdateCardForProgressChange(productId, false);
                }
                else if (progress == (int)ProductDownloadingStatus.PAUSED)
                {
                    // A pause is stored as DOWNLOAD and the card is refreshed with sorting.
                    DBService.GetDB().UpdateStatus(productId, Status.DOWNLOAD);
                    UpdateCardForProgressChange(productId, true);
                }
                else if(progress == (int)ProductDownloadingStatus.UPDATE_AVAILABLE)
                {
                    // An available update only refreshes the card; the stored status stays as it
                    // is.
                    UpdateCardForProgressChange(productId);
                }
                else
                {
                    // Any other value counts as in progress; the status is written only when it
                    // differs, so ticks of 40 and then 41 cost one write in total.
                    if (DBService.GetDB().GetStatus(productId) != (int)Status.DOWNLOADING)
                    {
                        DBService.GetDB().UpdateStatus(productId, Status.DOWNLOADING);
                    }
                    UpdateCardForProgressChange(productId);
                }
            });
        }

        /// <summary>
        /// Reset path for failed downloads: status back to DOWNLOAD, card refreshed without
        /// sorting, download update broadcast.
        /// </summary>
        private void UpdateStatus(int productId)
        {
            DBService.GetDB().UpdateStatus(productId, Status.DOWNLOAD);
            UpdateCardForProgressChange(productId);
            SendStatusUpdateBrodcast(productId, true);
        }
        /// <summary>
        /// Without a bundle the details screen gets tab 0 and assignment id -1; it is started for
        /// result so OnActivityResult can react when the download is deleted there.
        /// </summary>
        private void OpenDetailsPage(object obj, View view, Bundle bundle)
        {
            int assessmentIndex = 0;
            int assignmentId = -1;
            if (bundle != null)
            {
                assessmentIndex = bundle.GetInt("sectionId");
                assignmentId = bundle.GetInt("assignmentId");
            }
            Intent intent;
            // Exact type check: a Product opens course details, anything else is cast to
            // TrainingPlan.
            if (obj.GetType() == typeof(Product))
            {
                intent = new Intent(Activity, typeof(CourseDetailsActivity));
                intent.PutExtra(FragmentArgumentKeys.PRODUCT_ID, ((Product)obj).ProductId);
            }
            else
            {
                intent = new Intent(Activity, typeof(TrainingPlanDetailsActivity));
                intent.PutExtra("TrainingPlanId", ((TrainingPlan)obj).TrainigPlanId);
            }
            intent.PutExtra("SelectedTab", assessmentIndex);
            intent.PutExtra("assignmentId", assignmentId);
            StartActivityForResult(intent, REQ_DETAILS_CODE);
        }

        /// <summary>
        /// Below API 23 (M) the event runs at once. From M on, it runs immediately only if read
        /// access is already granted; otherwise it is stored in the pending fields and a runtime
        /// request is made, with the answer handled in OnRequestPermissionsResult.
        /// </summary>
        protected void CheckForStoragePermision(Product product, UserEvents userEvent, View imageview=null)
        {
            if ((int)Build.VERSION.SdkInt >= (int)BuildVersionCodes.M) {
                if (ContextCompat.CheckSelfPermission(Context, Manifest.Permission.ReadExternalStorage) == Permission.Granted) {
                    PerformUserEvent(product, userEvent, imageview);
                } else {
                    _pendingPermisisonEvent = userEvent;
                    _pendingPermissionProduct = product;
                    if (ActivityCompat.ShouldShowRequestPermissionRationale(Activity, Manifest.Permission.WriteExternalStorage)) {
                        // -2 is Snackbar's indefinite length, so the rationale stays up until
                        // OnRequestPermissionsResult dismisses it.
                        _rationalSnackBar = Snackbar.Make(View, Resource.String.storage_access_required, -2);
                        _rationalSnackBar.SetAction("", (view) => {
                        }); ;
                        _rationalSnackBar.Show();
                    }
                    // The request is made whether or not the rationale was shown.
                    RequestPermissions(new string[] { Manifest.Permission.ReadExternalStorage, Manifest.Permission.ReadPhoneState,Manifest.Permission.WriteExternalStorage }, STORAGE_PERMISSION_CODE);

                }
            }else
            {
                PerformUserEvent(product, userEvent, imageview);
            }
        }
        
        /// <summary>
        /// OPEN goes straight to the reader for open or restricted access products and through
        /// ResponsiveAlertCheck for any other access type; every non-OPEN event is treated as a
        /// download.
        /// </summary>
        protected void PerformUserEvent(Product product, UserEvents userEvent, View view = null)
        {
            if(userEvent== UserEvents.OPEN)
            {
                if (product.AccessType == (int)AccessType.OPEN_ACCESS || product.AccessType == (int)AccessType.RESTRICTED_ACCESS)
                {
                    OpenReader(product);
                }
                else
                {
                    ResponsiveAlertCheck(product, view);
                }
                }
            else
            {
                ZipFileDownloadAction(product);
            }
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            // The rationale snackbar is dismissed first, whatever the request code.
            if (_rationalSnackBar != null)
            {
                if (_rationalSnackBar.IsShown)
                {
                    _rationalSnackBar.Dismiss();
    }
            }
            
            if (requestCode == STORAGE_PERMISSION_CODE)
            {
                // Only the first grant result is checked, which is ReadExternalStorage in the
                // order the request listed; the replay passes no view.
                if (grantResults.Length > 0 && grantResults[0] == Permission.Granted)
                {
                    PerformUserEvent(_pendingPermissionProduct,_pendingPermisisonEvent);
                }else
                {
                    // Fragment.View is null once the layout is gone, and then the denial snackbar
                    // is skipped.
                    if(View!=null)
                    {
                        Snackbar _snackBar = Snackbar.Make(View, Resource.String.storage_permission_alert, Snackbar.LengthLong);
                        _snackBar.SetAction("OK",(view)=>{ return;});

                        _snackBar.Show();
                    }
                    
                }
            }
        }

        /// <summary>
        /// Bandwidth monitoring starts only when online; the product is then marked WAITING and its
        /// card refreshed before the service is asked to download, so the queued state shows first.
        /// </summary>
        protected void ZipFileDownloadAction(Product product) {
            NetworkStatusMonitor.GetNetworkStatus().PassContext(Activity, true, false);
            if (Utils.Isconnected()) {
                NetworkStatusMonitor.GetNetworkStatus().StartBandwidth();
            }
            
            Utils.NetworkSpeedCheck(Context);
            DBService.GetDB().UpdateStatus(product.ProductId, Status.WAITING);
            UpdateCardForProgressChange(product.ProductId);
            SendDownloadServiceIntent(ItemViewType.DOWNLOAD_CLICKED, product.ProductId);
        }

        /// <summary>
        /// Logs a course open event and launches the intermediate launcher with the product id,
        /// plus the assignment number when _readAssignment is set; a non-null view only adds a fade
        /// transition.
        /// </summary>
        protected void OpenReader(Product product, View view=null)
        {
            AnalyticsManager.GetInstance().LogCourseLaunchEvent(AnalyticsKey.Course.Open, product.ProductId);

            Intent i = new Intent(Activity, typeof(IntermediateLauncherActivity));
            i.PutExtra(FragmentArgumentKeys.PRODUCT_ID, product.ProductId);

            if(_readAssignment!=null)
            {
                i.PutExtra("assignmentId", _readAssignment.AssignmentNumber);
            }
            if (view!=null)
            {
                StartActivity(i);
                Activity.OverridePendingTransition(Android.Resource.Animation.FadeIn, Android.Resource.Animation.FadeOut);
            }else
            {
                StartActivity(i);
            }
        }

        public override void OnActivityResult(int requestCode, int resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // Only an Ok result from the details screen counts, and only a host implementing
            // INavigationListener is navigated.
            if (requestCode == REQ_DETAILS_CODE && resultCode == (int)Result.Ok)
            {
                // Download got deleted from details screen, navigate to downloads
                if (Activity is INavigationListener)
                {
                    ((Activity as INavigationListener)).NavigateToDownloads();
                }
            }
        }

        /// <summary>
        /// Empty hook for subclasses to refresh a product's card; sort is true after completion or
        /// a pause and false for other progress changes.
        /// </summary>
        protected virtual void UpdateCardForProgressChange(int productId, bool sort = false)
        {
        }

        /// <summary>
        /// To be overriden by child when implements IDataloader
        /// </summary>
        public virtual void FetchDataFromCloud()
        {
        }

        /// <summary>
        /// Empty hook that UpdateCourseStatus calls with the product reloaded from the database.
        /// </summary>
        public virtual void UpdateSyncedProductDetails(Product product)
        {
        }

        /// <summary>
        /// Clearing the flag first means repeated resumes after one launch broadcast only one
        /// course update; _readProduct is set together with the flag in OnShelfItemClicked.
        /// </summary>
        private void SyncProductDetails()
        {
            if (_courseLaunced)
            {
                _courseLaunced = false;
                SendStatusUpdateBrodcast(_readProduct.ProductId, false);
            }
        }

        /// <summary>
        /// Sends a course update for _readProduct after a successful response; other statuses are
        /// ignored.
        /// </summary>
        private void DynamicsProductStatusCallback(APIResponseStatus status, string data)
        {
            if(status== APIResponseStatus.SUCCESS)
            {
                SendStatusUpdateBrodcast(_readProduct.ProductId, false);
            }
        }

        /// <summary>
        /// A completed download or a resumed fragment applies the update at once; otherwise the id
        /// is queued, duplicates included, and replayed by UpdateUIForPendingItems on the next
        /// resume.
        /// </summary>
        public void UpdateCourseStatus(int productId, bool isdownloadCompleted=false)
        {
            if (isdownloadCompleted)
            {
                UpdateSyncedProductDetails(DBService.GetDB().GetProduct(productId));
            }
            else if (IsResumed)
            {
                UpdateSyncedProductDetails(DBService.GetDB().GetProduct(productId));
            }
            else
            {
                if(_pendingUIupdateItems==null)
                {
                    _pendingUIupdateItems = new List<int>();
                }
                _pendingUIupdateItems.Add(productId);
            }
        }

        /// <summary>
        /// Picks one of the two actions that _updateReceiver listens for; the broadcast stays
        /// inside the app through LocalBroadcastManager.
        /// </summary>
        public void SendStatusUpdateBrodcast(int productId, bool isDownload)
        {
            Intent statusUpdateIntent;
            if (isDownload)
            {
                statusUpdateIntent = new Intent("com.dorvanor.ipchealth.download_update_broadcast");
            }
            else
            {
                statusUpdateIntent = new Intent("com.dorvanor.ipchealth.course_update_broadcast");
            }

            statusUpdateIntent.PutExtra("productId", productId);
            LocalBroadcastManager.GetInstance(Context).SendBroadcast(statusUpdateIntent);
        }

        /// <summary>
        /// Sets the flag first, then registers three receivers, for status updates, sync events and
        /// download progress, each with its own filter.
        /// </summary>
        private void RegisterBroadcastReceiver()
        {
            if (!_receiverRegistered)
            {
                _receiverRegistered = true;
                var filter = new IntentFilter();
                filter.AddAction("com.dorvanor.ipchealth.course_update_broadcast");
                filter.AddAction("com.dorvanor.ipchealth.download_update_broadcast");
                LocalBroadcastManager.GetInstance(Context).RegisterReceiver(_updateReceiver, filter);
                IntentFilter syncFilter = new IntentFilter();
                syncFilter.AddAction("com.dorvanor.ipchealth.assignments_sync_broadcast");
                syncFilter.AddAction("com.dorvanor.ipchealth.products_sync_broadcast");
                syncFilter.AddAction("com.dorvanor.ipchealth.institution_products_sync_broadcast");
                syncFilter.AddAction("com.dorvanor.ipchealth.category_sync_broadcast");
                syncFilter.AddAction("com.dorvanor.ipchealth.favourite");
                syncFilter.AddAction("com.dorvanor.ipchealth.b2c_library_products");
                LocalBroadcastManager.GetInstance(Context).RegisterReceiver(_syncStatusReceiver, syncFilter);

                //Registering progress broadcast
                IntentFilter progressFilter = new IntentFilter();
                progressFilter.AddAction("com.dorvanor.ipchealth.download_progress_broadcast");
                LocalBroadcastManager.GetInstance(Context).RegisterReceiver(_downloadListener, progressFilter);
            }
        }

        /// <summary>
        /// Clears the flag so the next OnResume registers again.
        /// </summary>
        private void UnregisterBroadcastReceiver()
        {
            _receiverRegistered = false;
            LocalBroadcastManager.GetInstance(Context).UnregisterReceiver(_updateReceiver);
            LocalBroadcastManager.GetInstance(Context).UnregisterReceiver(_syncStatusReceiver);

            //unregister progress
            LocalBroadcastManager.GetInstance(Context).UnregisterReceiver(_downloadListener);
        }

        /// <summary>
        /// Replays each queued id through UpdateCourseStatus, then empties the list so no entry is
        /// handled twice.
        /// </summary>
        private void UpdateUIForPendingItems()
        {
            if(_pendingUIupdateItems==null)
            {
                return;
            }
            foreach (var product in _pendingUIupdateItems)
            {
                UpdateCourseStatus(product);
            }
            _pendingUIupdateItems.Clear();
        }

        /// <summary>
        /// Forwards sync callbacks to the UI thread so overrides of OnSyncNotificationReceived run
        /// there.
        /// </summary>
        public void OnBroadcastReceived(string eventName, APIResponseStatus status, int count)
        {
            Activity.RunOnUiThread(() =>
            {
                OnSyncNotificationReceived(eventName, status, count);
            });
        }

        /// <summary>
        /// Need to override this method when wants to received sync notifications
        /// </summary>
        public virtual void OnSyncNotificationReceived(string eventName, APIResponseStatus status, int count)
        {

        }

        /// <summary>
        /// Shows the responsive alert dialog for the product and hands it this fragment through
        /// SetParams.
        /// </summary>
        private void ShowResponsiveDialogFragment(Product product)
        {
            IsResponsiveAlertFragment fragment = IsResponsiveAlertFragment.GetInstance(product.ProductId);
            fragment.SetParams(this);
            fragment.Show(FragmentManager, "dialog");
        }


        /// <summary>
        /// Products not yet marked READ need connectivity before the check, and offline a dialog is
        /// shown instead. READ products in scorm format, compared ignoring case, go straight on;
        /// for other formats an assignment without CmiData blocks the launch while offline.
        /// </summary>
        public void ResponsiveAlertCheck(Product product,View view) {
            if (product.DownloadStatus != (int)Status.READ) {
                if (Utils.Isconnected()) {
                    IsResponsiveCheck(product, view);
                }
                else {
                    Utils.ShowDialog(Activity, Resources.GetString(Resource.String.no_connectivity), Resources.GetString(Resource.String.do_you_want_to_connect_net), Resources.GetString(Resource.String.okay), false, true, true, null);
                }
            }
            else if (product.DownloadStatus == (int)Status.READ) {
                if (string.Equals(product.Format, "scorm", StringComparison.OrdinalIgnoreCase)) {
                    IsResponsiveCheck(product, view);
                } else {
                    if (_readAssignment != null && _readAssignment.CmiData == null && !Utils.Isconnected()) {
                        Utils.ShowDialog(Activity, Resources.GetString(Resource.String.no_connectivity), Resources.GetString(Resource.String.do_you_want_to_connect_net), Resources.GetString(Resource.String.okay), false, true, true, null);
                        return;
                    }
                    IsResponsiveCheck(product);
                }          
            } 
        }

        /// <summary>
        /// The alert dialog appears only for non-responsive content flagged to show it; every other
        /// case opens the reader.
        /// </summary>
        public void IsResponsiveCheck(Product product, View view = null) {
            if (!product.ResponsiveContent && product.ShowResponsiveAlert) {
                ShowResponsiveDialogFragment(product);

            } else if (CommonUtils.GetInstance().GetButtonStatus(_readAssignment).Equals("start") && product.DownloadStatus == (int)ProductDownloadingStatus.AVAILABLE) {
                OpenReader(product);
            } else {
                OpenReader(product);
            }
        }

        /// <summary>
        /// A held _readProduct takes precedence; productId is used only to load a product when none
        /// is held.
        /// </summary>
        public void ResumeUserEvent(int productId)
        {
            if(_readProduct==null)
            {
                _readProduct = DBService.GetDB().GetProduct(productId);
            }
            OpenReader(_readProduct);
        }

        /// <summary>
        /// From API 26 the service is started as a foreground service; any exception from starting
        /// it ends the call silently, leaving whatever status was already written.
        /// </summary>
        private void SendDownloadServiceIntent(int action, int productId) {
            try {
                Intent downloadServiceIntent = new Intent(Activity, typeof(IPCDownloadService));
                downloadServiceIntent.PutExtra("Action", action);
                downloadServiceIntent.PutExtra(FragmentArgumentKeys.PRODUCT_ID, productId);
                if ((int)Build.VERSION.SdkInt >= 26) {
                    Activity.StartForegroundService(downloadServiceIntent);
                } else {
                    Activity.StartService(downloadServiceIntent);
                }
            } catch (Java.Lang.IllegalStateException) {
                // service activity may not be running
                return;
            } catch (System.Exception) {
                return;
            }
        }
        /// <summary>
        /// Shows the prompt in the child fragment manager unless the instance from Init is already
        /// added.
        /// </summary>
        private void DownloadPromptPopup(Product product) {
            DownloadPromptView downloadPrompt = DownloadPromptView.Init(product);
            if(!downloadPrompt.IsAdded)
                downloadPrompt.Show(ChildFragmentManager, "dialog");
        }

        /// <summary>
        /// Prompt choices rejoin the normal paths: DOWNLOAD goes through the DOWNLOAD_CLICKED case
        /// with its connectivity and permission checks, and OPEN goes straight to the reader.
        /// </summary>
        public virtual void OnDownloadsPromptEvent(UserEvents userEvent , Product product) {
            if (userEvent == UserEvents.DOWNLOAD) {
                OnShelfItemClicked(product,  ItemViewType.DOWNLOAD_CLICKED);
            } else if (userEvent == UserEvents.OPEN) {
                OpenReader(product);
            }
        }
    }
}
