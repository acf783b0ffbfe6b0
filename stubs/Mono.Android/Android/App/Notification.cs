// Stand-in (Mono.Android): Android.App.Notification, as NotificationCompat.Builder builds it.
namespace Android.App
{
    public class Notification : Java.Lang.Object
    {
        public NotificationFlags Flags { get; set; }

        internal string Title { get; set; }

        internal string Text { get; set; }

        internal PendingIntent ContentIntent { get; set; }
    }
}
