/*
 * Turns the favourite and sync broadcasts sent by PublishSyncEvents into calls on an
 * ISyncBroadcastReceived listener, passing the action name, the parsed status and the count. The
 * listener must be supplied through the constructor, since OnReceive calls it without a null
 * check.
 */
using Android.App;
using Android.Content;
using ZalnoFen.Enumerations;
using lorvora.Droid.Interface;
using System;

namespace lorvora.Droid.Receivers
{
    [BroadcastReceiver(Exported = false)]
    [IntentFilter(new string[] { "com.dorvanor.ipchealth.favourite", 
        "com.dorvanor.ipchealth.b2c_library_products",
        "com.dorvanor.ipchealth.products_sync_broadcast",
        "com.dorvanor.ipchealth.institution_products_sync_broadcast",
        "com.dorvanor.ipchealth.category_sync_broadcast",
        "com.dorvanor.ipchealth.assignments_sync_broadcast",
        "com.dorvanor.ipchealth.survey_assignments_sync_broadcast",
        "com.dorvanor.ipchealth.enrollments_sync_broadcast",
        "com.dorvanor.ipchealth.enrollment_assignments_sync_broadcast",
        "com.dorvanor.ipchealth.sync_completed"
    })]
    public class SyncStatusReceiver : BroadcastReceiver
    {
        private ISyncBroadcastReceived _listener;

        public SyncStatusReceiver()
        {
        }

        public SyncStatusReceiver(ISyncBroadcastReceived listener)
        {
            _listener = listener;
        }

        public override void OnReceive(Context context, Intent intent)
        {
            if (intent.Action != null)
            {
                // Defaults used when extras are missing, as with the favourite broadcast: status
                // ERROR and count 0.
                APIResponseStatus status = APIResponseStatus.ERROR;
                int count = 0;
                if (intent.HasExtra("status"))
                {
                    // The string must be the exact name of an APIResponseStatus member, because
                    // Enum.Parse throws otherwise.
                    status = (APIResponseStatus)Enum.Parse(typeof(APIResponseStatus), intent.GetStringExtra("status"));
                }
                if (intent.HasExtra("count"))
                {
                    count = intent.GetIntExtra("count", 0);
                }
                _listener.OnBroadcastReceived(intent.Action, status, count);
            }
        }
    }
}
