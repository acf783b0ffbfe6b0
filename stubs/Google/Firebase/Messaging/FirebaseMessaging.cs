// Stand-in for Firebase (Firebase.Messaging.FirebaseMessaging): the app's FCM client; keeps the topics it subscribed to.
using System.Collections.Generic;

namespace Firebase.Messaging
{
    public sealed class FirebaseMessaging : Java.Lang.Object
    {
        static readonly FirebaseMessaging instance = new FirebaseMessaging();

        FirebaseMessaging()
        {
        }

        public static FirebaseMessaging Instance => instance;

        internal HashSet<string> Topics { get; } = new HashSet<string>();

        public void SubscribeToTopic(string topic)
        {
            lock (Topics)
            {
                Topics.Add(topic);
            }
        }
    }
}
