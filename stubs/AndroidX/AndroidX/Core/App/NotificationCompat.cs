// Stand-in (AndroidX): AndroidX.Core.App.NotificationCompat and its Builder.
using Android.App;
using Android.Content;

namespace AndroidX.Core.App
{
    public class NotificationCompat : Java.Lang.Object
    {
        public class Builder : Java.Lang.Object
        {
            readonly Notification notification = new Notification();

            /// <summary>
            /// Context and channel are ignored here; AndroidX stores the channel ID in the
            /// notification.
            /// </summary>
            public Builder(Context context, string channelId)
            {
            }

            /// <summary>
            /// The icon is dropped here, unlike AndroidX.
            /// </summary>
            public Builder SetSmallIcon(int icon) => this;

            public Builder SetContentTitle(string title)
            {
                notification.Title = title;
                return this;
            }

            public Builder SetContentText(string text)
            {
                notification.Text = text;
                return this;
            }

            public Builder SetContentIntent(PendingIntent intent)
            {
                notification.ContentIntent = intent;
                return this;
            }

            public Builder SetPriority(int priority) => this;

            public Builder SetAutoCancel(bool autoCancel)
            {
                if (autoCancel)
                {
                    notification.Flags |= NotificationFlags.AutoCancel;
                }
                return this;
            }

            public Notification Build() => notification;
        }
    }
}
