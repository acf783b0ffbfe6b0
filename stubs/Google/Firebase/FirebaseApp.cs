// Stand-in for Firebase (Firebase.FirebaseApp): the default app, made once. Once made, FCM gives the app's
// messaging service its registration token (OnNewToken) on the main queue.
using Android.Content;
using Firebase.Messaging;

namespace Firebase
{
    public sealed class FirebaseApp : Java.Lang.Object
    {
        static FirebaseApp defaultApp;

        FirebaseApp()
        {
        }

        /// <summary>The default app: made on the first call, the same one afterwards.</summary>
        public static FirebaseApp InitializeApp(Context context)
        {
            if (defaultApp == null)
            {
                defaultApp = new FirebaseApp();
                FirebaseMessagingService.IssueToken();
            }
            return defaultApp;
        }
    }
}
