// Stand-in (Mono.Android): Android.App.PendingIntent, holding the intent it will start.
using Android.Content;

namespace Android.App
{
    public sealed class PendingIntent : Java.Lang.Object
    {
        PendingIntent(Intent intent)
        {
            Intent = intent;
        }

        internal Intent Intent { get; }

        public IntentSender IntentSender => new IntentSender(Intent);

        /// <summary>
        /// Ignores requestCode and flags in this stub; Android honours both.
        /// </summary>
        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
        {
            return new PendingIntent(intent);
        }
    }
}
