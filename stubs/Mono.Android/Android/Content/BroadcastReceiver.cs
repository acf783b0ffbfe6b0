// Stand-in (Mono.Android): Android.Content.BroadcastReceiver; the stand-in device calls OnReceive on the main queue.
namespace Android.Content
{
    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        public abstract void OnReceive(Context context, Intent intent);
    }
}
