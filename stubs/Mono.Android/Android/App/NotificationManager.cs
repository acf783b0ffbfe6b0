// Stand-in (Mono.Android): Android.App.NotificationManager; the stand-in device keeps the posted notifications.
using System.Collections.Generic;

namespace Android.App
{
    public class NotificationManager : Java.Lang.Object
    {
        internal static readonly NotificationManager Instance = new NotificationManager();

        /// <summary>Posted notifications by tag and id.</summary>
        public Dictionary<string, Notification> Active { get; } = new Dictionary<string, Notification>();

        public void Notify(int id, Notification notification)
        {
            Notify(null, id, notification);
        }

        public void Notify(string tag, int id, Notification notification)
        {
            Active[tag + "#" + id] = notification;
        }

        public void Cancel(int id)
        {
            Active.Remove("#" + id);
        }

        public void CancelAll()
        {
            Active.Clear();
        }

        /// <summary>
        /// Does nothing in this stub, while Android registers the channel.
        /// </summary>
        public void CreateNotificationChannel(NotificationChannel channel)
        {
        }
    }
}
