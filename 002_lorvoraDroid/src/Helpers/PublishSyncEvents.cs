/*
 * Implements ZalnoFen.IPublishEvent for Android. It turns sync, download and favourite events into
 * in-process LocalBroadcastManager intents, sends exceptions to AnalyticsManager, and opens the
 * forced-event activity. The receivers in the Receivers folder read these broadcasts back.
 * DownloadProgressListener reads the download-progress action. SyncStatusReceiver reads the
 * favourite action and several sync actions, using the same "status" and "count" extra names set
 * here. One context is held for the object's lifetime and used for every broadcast and activity
 * start.
 */
using Android.Content;
using AndroidX.LocalBroadcastManager.Content;
using lorvora.Droid.Fragments;
using ZalnoFen.Enumerations;
using System;
using lorvora.Droid.Controllers;

namespace lorvora.Droid.Helpers
{
    public class PublishSyncEvents : ZalnoFen.IPublishEvent
    {
        Context _context;

        public PublishSyncEvents(Context context)
        {
            _context = context;
        }

        /// <summary>
        /// Progress is sent as the int value of the DownloadCode, and DownloadProgressListener
        /// reads it back with -1 as the default when it is absent.
        /// </summary>
        public void PublishDownloadProgress(DownloadCode downloadCode, int productId)
        {
            Intent intent = new Intent();
            intent.SetAction("com.dorvanor.ipchealth.download_progress_broadcast");
            intent.PutExtra(FragmentArgumentKeys.PRODUCT_ID, productId);
            intent.PutExtra("Progress", (int)downloadCode);
            LocalBroadcastManager.GetInstance(_context).SendBroadcast(intent);
        }

        /// <summary>
        /// Logs each exception twice: once under its name with the message and source, and once
        /// under the name plus "2" with the stack trace appended to the source. e must not be null.
        /// </summary>
        public void PublishExceptionEvent(string exceptionName, System.Exception e)
        {
            AnalyticsManager.GetInstance().LogEvent(exceptionName, 0, e.Message, e.Source);
            AnalyticsManager.GetInstance().LogEvent(exceptionName + "2", 0, e.Message, e.Source + "\n\nstacktrace :" + e.StackTrace);
        }

        /// <summary>
        /// Opens the forced-event screen over whatever shows, with the event's name and whether it
        /// may be put off.
        /// </summary>
        public void PublishForcedEvent(ForcedEventTypes eventType, bool mandatory)
        {
            Intent intent = new Intent(_context, typeof(Portal.Activities.ForcedEventsActivity));
            intent.PutExtra(Const.FORCED_EVENT, eventType.ToString());
            intent.PutExtra(Const.MANDATORY_FLAG, mandatory);
            // NewTask is needed because _context may not be an Activity, and Android requires this
            // flag to start an activity from a non-Activity context.
            intent.AddFlags(ActivityFlags.NewTask);
            _context.StartActivity(intent);
        }

        /// <summary>
        /// Carries no extras, so SyncStatusReceiver reports it with its defaults, status ERROR and
        /// count 0.
        /// </summary>
        public void PublishFavouriteChange()
        {
            Intent intent = new Intent();
            intent.SetAction("com.dorvanor.ipchealth.favourite");
            LocalBroadcastManager.GetInstance(_context).SendBroadcast(intent);
        }

        /// <summary>
        /// Most response types send the same payload under their own action name. The status goes
        /// out as its enum member name, for example SUCCESS becomes "SUCCESS", which
        /// SyncStatusReceiver parses back with Enum.Parse; countOrId goes out as "count".
        /// DYNAMIC_PRODUCT_STATUS instead sends countOrId as "productId" with no status. The
        /// MOBILESYNC and S3 types send nothing, and any type not listed goes to the enrollments
        /// action.
        /// </summary>
        public void PublishSubscribedSyncEvents(APIResponseStatus status, ResponseType response, int countOrId)
        {
            Intent intent = new Intent();
            switch (response)
            {
                case ResponseType.ALL_PRODUCTS:
                    intent.SetAction("com.dorvanor.ipchealth.products_sync_broadcast");
                    intent.PutExtra("status", status.ToString());
                    intent.PutExtra("count", countOrId);
                    LocalBroadcastManager.GetInstance(_context).SendBroadcast(intent);
                    break;
                case ResponseType.INSTITUTION_PRODUCTS:
                    intent.SetAction("com.dorvanor.ipchealth.institution_products_sync_broadcast");
                    intent.PutExtra("status", status.ToString());
                    intent.PutExtra("count", countOrId);
                    LocalBroadcastManager.GetInstance(_context).SendBroadcast(intent);
                    break;
                case ResponseType.SUBSCRIBED_ASSIGNMENTS:
                    intent.SetAction("com.dorvanor.ipchealth.b2c_library_assignments");
                    intent.PutExtra("status", status.ToString());
                    intent.PutExtra("count", countOrId);
                    LocalBroadcastManager.GetInstance(_context).SendBroadcast(intent);
                    break;
                case ResponseType.SUBSCRIBED_PRODUCTS:
                    intent.SetAction("com.dorvanor.ipchealth.b2c_library_products");
                    intent.PutExtra("status", status.ToString());
                    intent.PutExtra("count", countOrId);
                    LocalBroadcastManager.GetInstance(_context).SendBroadcast(intent);
                    break;
                case ResponseType.CATEGORIES:
                    intent.SetAction("com.dorvanor.ipchealth.category_sync_broadcast");
                    intent.PutExtra("status", status.ToString());
                    intent.PutExtra("count", countOrId);
                    LocalBroadcastManager.GetInstance(_context).SendBroadcast(intent);
                    break;
                case ResponseType.USER_ASSIGNMENTS:
                    intent.SetAction("com.dorvanor.ipchealth.assignments_sync_broadcast");
                    intent.PutExtra("status", status.ToString());
                    intent.PutExtra("count", countOrId);
                    LocalBroadcastManager.GetInstance(_context).SendBroadcast(intent);
                    break;
                case ResponseType.SURVEY_ASSIGNMENTS:
                    intent.SetAction("com.dorvanor.ipchealth.survey_assignments_sync_broadcast");
                    intent.PutExtra("status", status.ToString());
                    intent.PutExtra("count", countOrId);
                    LocalBroadcastManager.GetInstance(_context).SendBroadcast(intent);
                    break;
                case ResponseType.LIB_ASSIGNMENTS:
                    intent.SetAction("com.dorvanor.ipchealth.library_sync_broadcast");
                    intent.PutExtra("status", status.ToString());
                    intent.PutExtra("count", countOrId);
                    LocalBroadcastManager.GetInstance(_context).SendBroadcast(intent);
                    break;
                case ResponseType.DYNAMIC_PRODUCT_STATUS:
                    // Replaces the earlier empty intent with one built from the action name; the
                    // product update carries only the id.
                    intent = new Intent("com.dorvanor.ipchealth.course_update_broadcast");
                    intent.PutExtra("productId", countOrId);
                    LocalBroadcastManager.GetInstance(_context).SendBroadcast(intent);
                    break;
                case ResponseType.SYNC_COMPLETE:
                    intent = new Intent("com.dorvanor.ipchealth.sync_completed");
                    intent.PutExtra("status", status.ToString());
                    intent.PutExtra("count", countOrId);
                    LocalBroadcastManager.GetInstance(_context).SendBroadcast(intent);
                    break;
                case ResponseType.ENROLLMENT_ASSIGNMENT:
                    intent = new Intent("com.dorvanor.ipchealth.enrollment_assignments_sync_broadcast");
                    intent.PutExtra("status", status.ToString());
                    intent.PutExtra("count", countOrId);
                    LocalBroadcastManager.GetInstance(_context).SendBroadcast(intent);
                    break;
                // These response types are deliberately silent: no broadcast is sent for them.
                case ResponseType.MOBILESYNC:
                case ResponseType.S3OFFLINECONFIG:
                case ResponseType.S3CATEGORIES:
                case ResponseType.S3PRODUCTS:
                case ResponseType.S3ASSIGNMENTS:
                    break;
                // Catch-all: any ResponseType not named above is reported as an enrollments sync.
                default:
                    intent = new Intent("com.dorvanor.ipchealth.enrollments_sync_broadcast");
                    intent.PutExtra("status", status.ToString());
                    intent.PutExtra("count", countOrId);
                    LocalBroadcastManager.GetInstance(_context).SendBroadcast(intent);
                    break;
            }
        }
    }
}
