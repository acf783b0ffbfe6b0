// Stand-in (Mono.Android): Android.App.Service; the stand-in device creates a service once and calls OnStartCommand.
using System;
using Android.Content;
using Android.OS;
using Android.StandIn;

namespace Android.App
{
    public abstract class Service : Context
    {
        protected Service()
        {
        }

        protected Service(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        internal int StartId { get; set; }

        public virtual void OnCreate()
        {
        }

        public virtual StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            return StartCommandResult.Sticky;
        }

        public abstract IBinder OnBind(Intent intent);

        public virtual void OnDestroy()
        {
        }

        /// <summary>The id of the notification that StartForeground posted, while it shows.</summary>
        int? foregroundId;

        public void StartForeground(int id, Notification notification)
        {
            foregroundId = id;
            NotificationManager.Instance.Notify(id, notification);
        }

        public void StopForeground(bool removeNotification)
        {
            if (removeNotification && foregroundId.HasValue)
            {
                NotificationManager.Instance.Cancel(foregroundId.Value);
                foregroundId = null;
            }
        }

        /// <summary>A stopped service takes its foreground notification with it.</summary>
        public void StopSelf()
        {
            MainQueue.Post(() =>
            {
                StopForeground(true);
                Host.StopService(this);
            });
        }
    }
}
