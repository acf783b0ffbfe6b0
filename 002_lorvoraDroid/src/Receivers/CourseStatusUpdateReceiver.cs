/*
 * Receives the app's own course broadcasts and forwards their productId extra to the
 * ICourseStatusUpdate handler given to the constructor. Course-update and favourite broadcasts
 * call UpdateCourseStatus(productId), and download-update broadcasts also pass true.
 */
using Android.App;
using Android.Content;
using lorvora.Droid.Interface;

namespace lorvora.Droid.Receivers
{
    [BroadcastReceiver(Exported = false)]
    [IntentFilter(new[] { "com.dorvanor.ipchealth.favourite", "com.dorvanor.ipchealth.course_update_broadcast", "com.dorvanor.ipchealth.download_update_broadcast" })]
    public class CourseStatusUpdateReceiver : BroadcastReceiver
    {
        private ICourseStatusUpdate _courseUpdateHandler;

        // Leaves the handler null. A matching broadcast then throws inside OnReceive's try, and
        // the empty catch drops it.
        public CourseStatusUpdateReceiver() { }
        public CourseStatusUpdateReceiver(ICourseStatusUpdate listener)
        {
            _courseUpdateHandler = listener;
        }
        public override void OnReceive(Context context, Intent intent)
        {
            try
            {
                // A broadcast without a productId extra yields -1 and is ignored. The three checks
                // are independent, but an intent has one action, so at most one matches.
                if (intent.Action != null && intent.Action.Equals("com.dorvanor.ipchealth.course_update_broadcast"))
                {
                    int productId = intent.GetIntExtra("productId", -1);
                    if (productId != -1)
                    {
                        _courseUpdateHandler.UpdateCourseStatus(productId);
                    }
                }
                if (intent.Action != null && intent.Action.Equals("com.dorvanor.ipchealth.favourite"))
                {
                    int productId = intent.GetIntExtra("productId", -1);
                    if (productId != -1)
                    {
                        _courseUpdateHandler.UpdateCourseStatus(productId);
                    }
                }
                if (intent.Action != null && intent.Action.Equals("com.dorvanor.ipchealth.download_update_broadcast"))
                {
                    int productId = intent.GetIntExtra("productId", -1);
                    if (productId != -1)
                    {
                        _courseUpdateHandler.UpdateCourseStatus(productId, true);
                    }
                }
            }
            catch (System.Exception) { }
        }
    }
}
