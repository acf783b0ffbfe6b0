// Stand-in for Firebase (Firebase.Messaging.RemoteMessage): an FCM message as its extras carry it: the notification
// part (gcm.notification.title / .body) and the time it was sent (google.sent_time, milliseconds).
using Android.OS;

namespace Firebase.Messaging
{
    public sealed class RemoteMessage : Java.Lang.Object
    {
        internal const string TitleKey = "gcm.notification.title";
        internal const string BodyKey = "gcm.notification.body";
        internal const string SentTimeKey = "google.sent_time";

        readonly Bundle extras;

        public RemoteMessage(Bundle extras)
        {
            this.extras = extras ?? new Bundle();
        }

        public long SentTime => extras.ContainsKey(SentTimeKey) ? (long)extras.Get(SentTimeKey) : 0;

        /// <summary>The notification part; null for a data-only message.</summary>
        public Notification GetNotification()
        {
            if (!extras.ContainsKey(TitleKey) && !extras.ContainsKey(BodyKey))
            {
                return null;
            }
            return new Notification(extras.GetString(TitleKey), extras.GetString(BodyKey));
        }

        public sealed class Notification : Java.Lang.Object
        {
            internal Notification(string title, string body)
            {
                Title = title;
                Body = body;
            }

            public string Title { get; }

            public string Body { get; }
        }
    }
}
