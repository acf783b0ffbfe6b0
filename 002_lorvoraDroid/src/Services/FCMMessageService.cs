/*
 * Handles Firebase Cloud Messaging events. Each incoming message is posted as a high-priority,
 * auto-cancelling notification. Each new token subscribes the app to a topic, is saved to shared
 * preferences and is passed to CommonUtils.
 */
using Android.App;
using Android.Content;
using Firebase.Messaging;
using ZalnoFen;
using static ZalnoFen.CommonUtils;

namespace lorvora.Droid.Services
{
    [Service]
    [IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT" })]
    public class FCMMessageService : FirebaseMessagingService
    {
        public override void OnMessageReceived(RemoteMessage message)
        {
            SendNotification(message);
        }
        private void SendNotification(RemoteMessage message)
        {
            // A data-only message has no notification part, so its title and body are left empty.
            string title = message.GetNotification()?.Title;
            string messageBody = message.GetNotification()?.Body;
            var notification = new AndroidX.Core.App.NotificationCompat.Builder(this, ApplicationContext.PackageName)
                .SetSmallIcon(Resource.Drawable.notification_icon_jallazo)
                .SetContentTitle(title)
                .SetContentText(messageBody)
                .SetPriority((int)NotificationPriority.High)
                .SetAutoCancel(true)
                .Build();
            notification.Flags = NotificationFlags.AutoCancel;
            var notificationManager = (NotificationManager)GetSystemService(Context.NotificationService);
            // The sent time is the tag and 0 is the id, so messages sent at different times get
            // separate notifications instead of replacing one another.
            notificationManager.Notify(message.SentTime.ToString(), 0, notification);
        }


        public override void OnNewToken(string token)
        {
            base.OnNewToken(token);
            FirebaseMessaging.Instance.SubscribeToTopic("general_ipchealth_updates");
            var fcmToken = token;
            SendRegistrationToServer(fcmToken);
        }

        void SendRegistrationToServer(string fcmToken)
        {
            var editor = GetSharedPreferences("jallazoHealth", FileCreationMode.Private).Edit();
            editor.PutString("fcmToken", fcmToken);
            // Commit writes synchronously, so the token is stored before CommonUtils handles it.
            editor.Commit();
            CommonUtils.GetInstance().HandleFCMTokenDetails(fcmToken);
        }
    }
}
