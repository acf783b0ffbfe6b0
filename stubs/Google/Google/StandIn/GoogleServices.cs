// Stand-in: what the stand-in device does through Google's services: an SMS for the SMS retriever, an FCM push, a
// Firestore document written from the console.
using Android.Gms.Auth.Api.Phone;
using Firebase.Firestore;
using Firebase.Messaging;

namespace Google.StandIn
{
    public static class GoogleServices
    {
        /// <summary>An SMS arrives; true when a started SMS retriever passed it to the app.</summary>
        public static bool DeliverSms(string message)
        {
            return SmsRetrieverClient.Deliver(message);
        }

        /// <summary>FCM sends the app a notification message; true when the app has a messaging service to take it.</summary>
        public static bool Push(string title, string body)
        {
            var intent = FirebaseMessagingService.ServiceIntent(FirebaseMessagingService.MessagingEvent);
            if (intent == null)
            {
                return false;
            }
            intent.PutExtra(RemoteMessage.TitleKey, title);
            intent.PutExtra(RemoteMessage.BodyKey, body);
            intent.PutExtra(RemoteMessage.SentTimeKey, System.DateTimeOffset.UtcNow.ToUnixTimeMilliseconds());
            FirebaseMessagingService.Start(intent);
            return true;
        }

        /// <summary>A Firestore document ("collection/document") is written; true when the app listens to it.</summary>
        public static bool SetDocument(string path, string json)
        {
            int slash = path.IndexOf('/');
            return slash > 0 && FirebaseFirestore.GetInstance(null).Collection(path.Substring(0, slash)).Document(path.Substring(slash + 1)).Set(json);
        }
    }
}
