/*
 * Runs product downloads as an Android service. Start intents carry an "Action" code and a product
 * id, and OnStartCommand turns them into queuing, cancelling, pausing or shutting down work on a
 * two-thread executor. Each queued product is submitted as a Downloadable that reports back
 * through the IDownloadCallbacks methods. Those methods drop the product from the running-task
 * map, update the database queue and publish progress events. The static instance and auto-pause
 * flag let other code ask whether the service exists and whether the service itself paused
 * downloads. The service stops itself once the map is empty after a completion or a final failure.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using AndroidX.Core.App;
using Java.Lang;
using Java.Util.Concurrent;
using lorvora.Droid.Portal.Activities;
using ZalnoFen;
using ZalnoFen.Enumerations;
using ZalnoFen.Model;
using ZalnoFen.Model.Home;
using ZalnoFen.offline;
using System;
using System.Collections.Generic;
using lorvora.Droid.Controllers;
using static ZalnoFen.App;
using File = Java.IO.File;

namespace lorvora.Droid.Helpers.Download
{
    [Service()]
    public class IPCDownloadService : Service, IDownloadCallbacks
    {
        //Static properties
        static IPCDownloadService instance;
        /// <summary>
        /// Static, so it is not tied to one service object. PAUSEALLDOWNLOAD sets it and
        /// DOWNLOADFRESH clears it, and DownloadPaused reads it to tell a service-wide pause from a
        /// per-item pause.
        /// </summary>
        private static bool _autoPaused;

        //Instance properties
        private IExecutorService _threadPoolExecutor;
        /// <summary>
        /// Maps product id to the future returned by the executor. AddDownload checks the key
        /// before submitting, so a product has at most one entry, and the callbacks remove the
        /// entry once that download stops.
        /// </summary>
        private Dictionary<int, IFuture> _runningTaskList;
        /// <summary>
        /// System DownloadManager, used here only to remove the download id stored in the database
        /// for a product when a paused item is cancelled.
        /// </summary>
        private DownloadManager _downldManager;

        public static bool InstanceCreated()
        {
            return instance != null;
        }

        public static bool DownloadsPaused()
        {
            return _autoPaused;
        }

        /// <summary>
        /// Binding is not supported; the service is driven only by start intents.
        /// </summary>
        public override IBinder OnBind(Intent intent)
        {
            return null;
        }

        public override void OnCreate()
        {
            base.OnCreate();
            instance = this;
            // With two threads, at most two downloads run at once, and further submissions wait in
            // the executor's queue.
            _threadPoolExecutor = Executors.NewFixedThreadPool(2);
            _runningTaskList = new Dictionary<int, IFuture>();
            _downldManager = (DownloadManager)GetSystemService(Context.DownloadService);
        }
        public override void OnDestroy()
        {
            base.OnDestroy();
            instance = null;
        }

        [return: GeneratedEnum]
        public override StartCommandResult OnStartCommand(Intent intent, [GeneratedEnum] StartCommandFlags flags, int startId)
        {
            // On Android O and later, a started service must go to the foreground with a
            // notification posted on a registered channel.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
            {
                var CHANNEL_ID = "download_channel";
                var notificationChannel = new NotificationChannel(CHANNEL_ID,
                            "MedLern Download",
                            NotificationImportance.Default);

                var manager = (NotificationManager)GetSystemService(NotificationService);
                manager.CreateNotificationChannel(notificationChannel);

                var notification = new NotificationCompat.Builder(this, CHANNEL_ID)
                                        .SetContentTitle("MedLern")
                                        .SetContentText("Download in progress")
                                        .Build();
                StartForeground(1, notification);
            }
            // An earlier SHUTDOWNNOW or PAUSEALLDOWNLOAD command may have shut the executor down,
            // so it is recreated here before any case submits work.
            SetExecutorInstance();
            try
            {
                if (intent != null)
                {
                    // Missing extras default to -1 for both the action and the product id.
                    var action = intent.GetIntExtra("Action", -1);
                    var productId = intent.GetIntExtra(FragmentArgumentKeys.PRODUCT_ID, -1);
                    switch (action)
                    {
                        case (int)DownloadCode.DOWNLOADFRESH:
                            _autoPaused = false;
                            AddDownload(productId);
                            break;
                        // Both cancel codes interrupt the running future and forget it. Only
                        // CANCELDOWNLOAD also deletes the partial file and the database record, so
                        // CANCELDOWNLOADREQUESTED leaves the stored queue item in place.
                        case (int)DownloadCode.CANCELDOWNLOAD:
                        case (int)DownloadCode.CANCELDOWNLOADREQUESTED:
                            if (_runningTaskList.ContainsKey(productId))
                            {
                                var downloadable = _runningTaskList[productId];
                                if (!downloadable.IsDone)
                                {
                                    downloadable.Cancel(true);
                                }
                                _runningTaskList.Remove(productId);
                            }
                            if (action == (int)DownloadCode.CANCELDOWNLOAD)
                            {
                                CancelPausedItem(productId);
                            }
                            // Removes the foreground notification without stopping the service.
                            StopForeground(true);
                            break;
                        case (int)DownloadCode.SHUTDOWNNOW:
                            _threadPoolExecutor.ShutdownNow();
                            StopForeground(true);
                            StopSelf();
                            break;
                        // The flag is set before the executor is shut down, so any DownloadPaused
                        // callback that follows treats the pause as automatic and leaves the
                        // item's auto-resume setting unchanged.
                        case (int)ServiceIssuedAction.PAUSEALLDOWNLOAD:
                            _autoPaused = true;
                            DBService.GetDB().PauseAllDownloads();
                            _threadPoolExecutor.ShutdownNow();
                            // Each product still in the map is reported as paused before the map
                            // is cleared.
                            foreach (var node in _runningTaskList.Keys)
                            {
                                PublishEvent.PublishDownloadProgress(DownloadCode.PAUSED, node);
                            }
                            _runningTaskList.Clear();
                            StopForeground(true);
                            break;
                    }
                }
            }
            catch (System.InvalidOperationException ex)
            {
                // Any exception while handling a command only drops the foreground notification;
                // the command itself is not retried.
                StopForeground(true);
            }
            catch (Java.Lang.Exception ex)
            {
                StopForeground(true);
            }
            catch (System.Exception ex)
            {
                StopForeground(true);
            }
            // NotSticky: if the system kills the service, it is not recreated until another start
            // intent arrives.
            return StartCommandResult.NotSticky;
        }

        /// <summary>
        /// Does nothing when the product is already running, so repeated DOWNLOADFRESH intents
        /// never start a second task. The retry path passes addingFailedItem as true because its
        /// queue row already exists in the database.
        /// </summary>
        private void AddDownload(int productId, bool addingFailedItem = false)
        {
            if (!_runningTaskList.ContainsKey(productId))
            {
                SetExecutorInstance();
                var runableTask = _threadPoolExecutor.Submit(new Downloadable(productId, this, this));
                _runningTaskList.Add(productId, runableTask);
                if (!addingFailedItem)
                {
                    DBService.GetDB().InsertDownloadQueueItem(productId);
                }
            }
        }

        private void CancelPausedItem(int productId)
        {
            try
            {
                // The partial download is stored at the storage path followed by the id and
                // ".zip"; for example, product 42 becomes "<path>42.zip".
                var targetLocation = new File(Utils.StoragePath(this) + productId + ".zip");
                if (targetLocation.Exists())
                {
                    targetLocation.Delete();
                }
                PublishEvent.PublishDownloadProgress(DownloadCode.CANCELLED, productId);
                _downldManager.Remove(DBService.GetDB().FetchDownloadId(productId));
                DBService.GetDB().RemoveDownloadItem(productId);
                AnalyticsManager.GetInstance().LogDownloadEvent(AnalyticsKey.Downloads.Cancelled, productId);
            }
            catch (System.Exception e)
            {
                // Even when removal from the DownloadManager or the database throws, CANCELLED is
                // still published and the queue row removed, so listeners and the queue end up in
                // the cancelled state either way.
                CommonUtils.GetInstance().LogEvent("Crash_CancelPausedItem", new Dictionary<string, string>() { { "Exception", e.Message }, { "ProductId", productId.ToString() } });
                PublishEvent.PublishDownloadProgress(DownloadCode.CANCELLED, productId);
                DBService.GetDB().RemoveDownloadItem(productId);
            }
        }

        public void DownloadCompleted(int productId)
        {
            PublishEvent.PublishDownloadProgress(DownloadCode.COMPLETED, productId);
            // The entry must leave the map before StopDownloadService, which stops the service
            // only when the map is empty.
            if (_runningTaskList.ContainsKey(productId))
            {
                _runningTaskList.Remove(productId);
            }
            DBService.GetDB().RemoveDownloadItem(productId);
            StopDownloadService();
            SendNotificationForDownloadEvent(productId);
            AnalyticsManager.GetInstance().LogDownloadEvent(AnalyticsKey.Downloads.Completed, productId);
        }

        private void StopDownloadService()
        {
            if (_runningTaskList.Count == 0)
            {
                StopSelf();
            }
        }

        /// <summary>
        /// A CANCELLED code is logged as a cancellation; any other code is logged as an error
        /// carrying the enum's name.
        /// </summary>
        public void DownloadCancelled(int productId, DownloadCode code)
        {
            if (code == DownloadCode.CANCELLED)
            {
                AnalyticsManager.GetInstance().LogDownloadEvent(AnalyticsKey.Downloads.Cancelled, productId);
            }
            else
            {
                AnalyticsManager.GetInstance().LogDownloadEvent(AnalyticsKey.Downloads.Error, productId, code.ToString("G"));
            }
            if (_runningTaskList.ContainsKey(productId))
            {
                _runningTaskList.Remove(productId);
            }
            var queueItem = DBService.GetDB().FetchDownloadQueueItem(productId);
            // Without a queue row there is nothing to retry or clean up, so only the map removal
            // and analytics take effect.
            if (queueItem == null)
            {
                return;
            }
            // A row with RetryCount 4 gives 5, which is not over 5, so it is retried; RetryCount 5
            // gives 6 and the item is dropped.
            var retryExceeded = (queueItem.RetryCount + 1) > 5;
            if (retryExceeded || code == DownloadCode.CANCELLED)
            {
                DBService.GetDB().RemoveDownloadItem(productId);
                PublishEvent.PublishDownloadProgress(code, productId);
                StopDownloadService();
                // The failure notification is sent only for errors; cancellations post no
                // notification.
                if (code != DownloadCode.CANCELLED)
                {
                    SendNotificationForDownloadEvent(productId, false, code);
                }
                // After the retry limit is reached, the error code is published first and then
                // CANCELLED, so listeners finish with the item shown as cancelled.
                if (retryExceeded)
                {
                    PublishEvent.PublishDownloadProgress(DownloadCode.CANCELLED, productId);
                }
            }
            else
            {
                // The retry marks the status and retry count in the database and shows the item as
                // paused. It then resubmits with addingFailedItem, so no second queue row is
                // inserted.
                DBService.GetDB().UpdateDownloadStatusAndRetryCount(productId);
                PublishEvent.PublishDownloadProgress(DownloadCode.PAUSED, productId);
                AddDownload(productId, true);
            }
        }

        public void AllDownloadCancelled(DownloadCode code)
        {
            // This interrupts every task and forgets them all. SetExecutorInstance creates a fresh
            // executor on the next command or AddDownload.
            _threadPoolExecutor.ShutdownNow();
            _runningTaskList.Clear();
        }
        public void DownloadPaused(int productId)
        {
            AnalyticsManager.GetInstance().LogDownloadEvent(AnalyticsKey.Downloads.Paused, productId);
            if (!_autoPaused)// track when a user action ensues pause
            {
                DBService.GetDB().ToggleAutoResume(productId);
            }
            PublishEvent.PublishDownloadProgress(DownloadCode.PAUSED, productId);
            if (_runningTaskList.ContainsKey(productId))
            {
                _runningTaskList.Remove(productId);
            }
        }

        public void DownloadInProgress(int productId)
        {
            PublishEvent.PublishDownloadProgress(DownloadCode.IN_PROGRESS, productId);
        }

        /// <summary>
        /// The success text appends the product type with its first letter in upper case and a
        /// period, so "video" gives "Video.". The failure text appends the numeric code after "
        /// ErrCode:", and only a successful download gets a tap action.
        /// </summary>
        private void SendNotificationForDownloadEvent(int productId, bool downloadSuccessful = true, DownloadCode code = DownloadCode.COMPLETED)
        {
            var notificationText = downloadSuccessful ?
                        Resources.GetString(lorvora.Droid.Resource.String.Notification_Text_downloadComplete) + " " + (char.ToUpperInvariant(DBService.GetDB().GetProduct(productId).ProductType[0]) + (DBService.GetDB().GetProduct(productId).ProductType + ".").Substring(1)) :
                        Resources.GetString(lorvora.Droid.Resource.String.Notification_Text_downloadFailed) + " ErrCode:" + ((int)code);

            Product currentProduct = DBService.GetDB().GetProduct(productId);
            NotificationCompat.Builder notificationBuilder = new NotificationCompat.Builder(this, ApplicationContext.PackageName)
                .SetSmallIcon(Resource.Drawable.IPCLauncherIcon)
                .SetContentTitle(currentProduct.Name)
                .SetContentText(notificationText)
                .SetPriority((int)NotificationPriority.High)
                .SetAutoCancel(true);
            if (downloadSuccessful)
            {
                notificationBuilder.SetContentIntent(GeneratePendingIntent(productId));
            }
            NotificationManager notificationManager = (NotificationManager)GetSystemService(NotificationService);
            // Using productId as the notification id means a later notification for the same
            // product replaces the earlier one.
            notificationManager.Notify(productId, notificationBuilder.Build());
        }

        private PendingIntent GeneratePendingIntent(int productId)
        {
            Intent openApp = new Intent(this, typeof(IntermediateLauncherActivity));
            openApp.PutExtra(FragmentArgumentKeys.PRODUCT_ID, productId);
            // The productId request code keeps pending intents for different products apart, and
            // OneShot lets each intent be used only once.
            var pendingIntent = PendingIntent.GetActivity(this, productId, openApp, PendingIntentFlags.OneShot);
            return pendingIntent;
        }

        private void SetExecutorInstance()
        {
            if (_threadPoolExecutor.IsShutdown) // check if shutdown is already triggered.
            {
                _threadPoolExecutor = Executors.NewFixedThreadPool(2);
            }
            // Also makes sure the shared PublishEvent publisher exists before any case or callback
            // publishes progress.
            if (PublishEvent == null)
            {
                PublishEvent = new PublishSyncEvents(ApplicationContext);
            }
        }

    }
}
