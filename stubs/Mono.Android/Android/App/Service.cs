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

        public void StartForeground(int id, Notification notification)
        {
            NotificationManager.Instance.Notify(id, notification);
        }

        public void StopForeground(bool removeNotification)
        {
        }

        public void StopSelf()
        {
            MainQueue.Post(() => Host.StopService(this));
        }
    }
}
