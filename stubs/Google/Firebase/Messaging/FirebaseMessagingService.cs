// Stand-in for Firebase (Firebase.Messaging.FirebaseMessagingService): the app's service that FCM starts with a
// message (com.google.firebase.MESSAGING_EVENT) or a new registration token (com.google.firebase.messaging.NEW_TOKEN).
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.StandIn;

namespace Firebase.Messaging
{
    public abstract class FirebaseMessagingService : Service
    {
        internal const string MessagingEvent = "com.google.firebase.MESSAGING_EVENT";
        internal const string NewTokenEvent = "com.google.firebase.messaging.NEW_TOKEN";
        internal const string TokenExtra = "token";

        public virtual void OnMessageReceived(RemoteMessage message)
        {
        }

        public virtual void OnNewToken(string token)
        {
        }

        public override IBinder OnBind(Intent intent)
        {
            return null;
        }

        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            if (intent?.Action == MessagingEvent)
            {
                OnMessageReceived(new RemoteMessage(intent.Extras));
            }
            else if (intent?.Action == NewTokenEvent)
            {
                OnNewToken(intent.GetStringExtra(TokenExtra));
            }
            return StartCommandResult.NotSticky;
        }

        /// <summary>A new registration token for the app (once a process: the stand-in device is installed anew each run).</summary>
        internal static void IssueToken()
        {
            var intent = ServiceIntent(NewTokenEvent);
            intent?.PutExtra(TokenExtra, Guid.NewGuid().ToString("N"));
            Start(intent);
        }

        /// <summary>Starts the app's messaging service with the intent on the main queue.</summary>
        internal static void Start(Intent intent)
        {
            if (intent != null)
            {
                MainQueue.Post(() => Host.StartService(Application.Context, intent));
            }
        }

        /// <summary>An intent with the action for the app's service that filters FCM's messaging event; null when it has none.</summary>
        internal static Intent ServiceIntent(string action)
        {
            var type = Host.Application?.GetType().Assembly.GetTypes().FirstOrDefault(t => typeof(FirebaseMessagingService).IsAssignableFrom(t) && !t.IsAbstract
                && t.GetCustomAttributes(typeof(IntentFilterAttribute), false).Cast<IntentFilterAttribute>().Any(f => f.Actions.Contains(MessagingEvent)));
            return type == null ? null : new Intent(Application.Context, type).SetAction(action);
        }
    }
}
