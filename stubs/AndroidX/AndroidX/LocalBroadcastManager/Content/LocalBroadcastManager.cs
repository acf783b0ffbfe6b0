// Stand-in (AndroidX): AndroidX.LocalBroadcastManager.Content.LocalBroadcastManager; delivers by the filters' actions on the main queue.
using Android.Content;
using Android.StandIn;

namespace AndroidX.LocalBroadcastManager.Content
{
    public sealed class LocalBroadcastManager : Java.Lang.Object
    {
        static readonly LocalBroadcastManager Instance = new LocalBroadcastManager();

        public static LocalBroadcastManager GetInstance(Context context)
        {
            return Instance;
        }

        public void RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter)
        {
            Host.Register(receiver, filter, true);
        }

        public void UnregisterReceiver(BroadcastReceiver receiver)
        {
            Host.Unregister(receiver, true);
        }

        public bool SendBroadcast(Intent intent)
        {
            Host.Broadcast(intent, true);
            // Always true here; AndroidX returns false when no receiver matched.
            return true;
        }
    }
}
