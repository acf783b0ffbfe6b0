// Stand-in (Mono.Android): Android.Content.IntentSender, holding the intent it sends.
namespace Android.Content
{
    public class IntentSender : Java.Lang.Object
    {
        public IntentSender(Intent intent)
        {
            Intent = intent;
        }

        internal Intent Intent { get; }
    }
}
